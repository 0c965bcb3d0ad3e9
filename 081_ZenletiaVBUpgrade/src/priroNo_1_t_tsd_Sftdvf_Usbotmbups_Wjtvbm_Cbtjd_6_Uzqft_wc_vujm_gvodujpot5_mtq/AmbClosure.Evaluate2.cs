/*
 * Runs a fixed series of calls to procedures looked up by symbol in the environment, plus a small
 * list matcher whose results are binding frames. EvaluateGuarded is the gated path. It stores a
 * value built from BindFirstMatch in the environment, tests it, and calls ExecuteBody only when
 * that test allows, so ExecuteBody can read the stored value. BindFirstMatch tries EvalSeqForm and
 * then MatchTail, and the matchers signal failure with KStream.theEmptyStream. One-element
 * argument lists are built lazily into static Keywords fields, and every call shares them.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq
{
    public partial class AmbClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// Runs four calls only for their effects, each result discarded after forceAllSolutions,
        /// then returns one of two results. Its first two calls match the first two in ExecuteBody,
        /// with the same cached lists.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable Evaluate2(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Keywords.z153519 is built as a one-element list on first use and reused afterwards,
            // so this method and ExecuteBody pass the very same list object. The same pattern
            // recurs for m53520, z151491, m53538, m53524 and m53534.
            env.lookupVariable(SymbolCatalog.m53518).apply(Keywords.z153519 ?? (Keywords.z153519 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Keywords.m52098, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).forceAllSolutions();
            env.lookupVariable(SymbolCatalog.m52480).apply(Keywords.m53520 ?? (Keywords.m53520 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Keywords.m53462, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).forceAllSolutions();
            // This argument list is rebuilt on every call because its first element is the current
            // value of z152483; the list is (value of z152483, m53536).
            env.lookupVariable(SymbolCatalog.m51448).apply(env.lookupVariable(SymbolCatalog.z152483).crossCons(Keywords.m53536.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).forceAllSolutions();
            // The SuccessFrame list call also appears in ExecuteBody, as its last effect-only
            // call.
            env.lookupVariable(SymbolCatalog.m52480).apply(Keywords.z151491 ?? (Keywords.z151491 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Keywords.SuccessFrame, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).forceAllSolutions();
            // The first branch passes z149933 a two-element list: z149927 applied to (m49928 of
            // m49676, m49916 of the cached m53536 list), then m49928 of m53584. The else branch
            // calls z153537 with Compound.nil as an empty argument list.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result;
            // Negates the head of z150261's value: a non-FALSE head becomes Globals.FALSE and a
            // FALSE head becomes Globals.TRUE. The head of that constant is then compared with
            // FALSE to choose the branch.
            if ((env.lookupVariable(SymbolCatalog.z150261).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : Zenletia.Kablok.Runtime.evaluator.Globals.TRUE).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
                result = env.lookupVariable(SymbolCatalog.z149933).apply(env.lookupVariable(SymbolCatalog.z149927).apply(env.lookupVariable(SymbolCatalog.m49928).apply(env.lookupVariable(SymbolCatalog.m49676).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.m49916).apply(Keywords.m53538 ?? (Keywords.m53538 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Keywords.m53536, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.m49928).apply(env.lookupVariable(SymbolCatalog.m53584).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
            else
                result = env.lookupVariable(SymbolCatalog.z153537).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);

            return result;
        }

        /// <summary>
        /// Defines m53482 in env as z153483 applied to BindFirstMatch's result, forcing it at once.
        /// The value must exist before the test below, and before ExecuteBody reads it through
        /// m53532.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateGuarded(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolCatalog.m53482, env.lookupVariable(SymbolCatalog.z153483).apply(BindFirstMatch(env, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals))).forceAllSolutions();
            // As in Evaluate2, z150187's head is negated into Globals.FALSE or Globals.TRUE. If
            // the head of that constant equals FALSE, Compound.nil is returned and no body runs;
            // otherwise ExecuteBody runs on this same env, which now holds m53482.
            return (env.lookupVariable(SymbolCatalog.z150187).apply(env.lookupVariable(SymbolCatalog.m53482).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : Zenletia.Kablok.Runtime.evaluator.Globals.TRUE).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil : ExecuteBody(env, globals);
        }

        /// <summary>
        /// Runs six effect-only calls, then defines z153525, m53526 and z153529 and rebinds m53306,
        /// then returns one of two combined results.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExecuteBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            env.lookupVariable(SymbolCatalog.m53518).apply(Keywords.z153519 ?? (Keywords.z153519 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Keywords.m52098, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).forceAllSolutions();
            env.lookupVariable(SymbolCatalog.m52480).apply(Keywords.m53520 ?? (Keywords.m53520 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Keywords.m53462, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).forceAllSolutions();
            // z153521 gets Compound.nil, an empty argument list.
            env.lookupVariable(SymbolCatalog.z153521).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).forceAllSolutions();
            // The same m49928 call on m49676 that Evaluate2's first branch nests, but here only
            // its effects are kept.
            env.lookupVariable(SymbolCatalog.m49928).apply(env.lookupVariable(SymbolCatalog.m49676).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).forceAllSolutions();
            env.lookupVariable(SymbolCatalog.m53522).apply(Keywords.m53524 ?? (Keywords.m53524 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Keywords.z153523, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).forceAllSolutions();
            // This call ends the effect-only steps. The two defines after it compute z153525 from
            // m53306's current value and m53526 from z153525, each forced at once.
            env.lookupVariable(SymbolCatalog.m52480).apply(Keywords.z151491 ?? (Keywords.z151491 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Keywords.SuccessFrame, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolCatalog.z153525, env.lookupVariable(SymbolCatalog.m53302).apply(env.lookupVariable(SymbolCatalog.m53306).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolCatalog.m53526, env.lookupVariable(SymbolCatalog.z153527).apply(env.lookupVariable(SymbolCatalog.z153525).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals))).forceAllSolutions();
            // Order matters here. m53306 is overwritten with m53528 of z153525 only after z153525
            // was taken from its earlier value, so later reads of m53306 see the new one. The next
            // define gives z153529 the result of z150441 on the list (m53530,
            // the_sexecuting(m51018, z151019) applied to the new m53306, m53530, z153531, m53532
            // of m53482). Its last part reads what EvaluateGuarded stored.
            env.setVariable(SymbolCatalog.m53306, env.lookupVariable(SymbolCatalog.m53528).apply(env.lookupVariable(SymbolCatalog.z153525).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolCatalog.z153529, env.lookupVariable(SymbolCatalog.z150441).apply(Keywords.m53530.crossCons(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.m51018, env.lookupVariable(SymbolCatalog.z151019)).apply(env.lookupVariable(SymbolCatalog.m53306).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Keywords.m53530.crossCons(Keywords.z153531.crossCons(env.lookupVariable(SymbolCatalog.m53532).apply(env.lookupVariable(SymbolCatalog.m53482).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), null, globals))).forceAllSolutions();
            // Both branches call z149933 with (a z149927 result, z153583 of m53584), and both use
            // m49916 on z153529 and on the cached m53534 list. When z150187 on m53526 gives FALSE,
            // an extra z149927 first pairs m49928 of m53526 with m49916 of z153529, so m53526
            // enters the result only on that branch.
            return env.lookupVariable(SymbolCatalog.z150187).apply(env.lookupVariable(SymbolCatalog.m53526).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE
                ? env.lookupVariable(SymbolCatalog.z149933).apply(env.lookupVariable(SymbolCatalog.z149927).apply(env.lookupVariable(SymbolCatalog.m49916).apply(env.lookupVariable(SymbolCatalog.z153529).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.m49916).apply(Keywords.m53534 ?? (Keywords.m53534 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Keywords.z153533, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.z153583).apply(env.lookupVariable(SymbolCatalog.m53584).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)
                : env.lookupVariable(SymbolCatalog.z149933).apply(env.lookupVariable(SymbolCatalog.z149927).apply(env.lookupVariable(SymbolCatalog.z149927).apply(env.lookupVariable(SymbolCatalog.m49928).apply(env.lookupVariable(SymbolCatalog.m53526).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.m49916).apply(env.lookupVariable(SymbolCatalog.z153529).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.m49916).apply(Keywords.m53534 ?? (Keywords.m53534 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Keywords.z153533, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.z153583).apply(env.lookupVariable(SymbolCatalog.m53584).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
        }

        /// <summary>
        /// Tries two matchers on the head of m49676's value, each starting from the empty
        /// PairFrame.nil, and stops at the first that does not return theEmptyStream. On a match it
        /// adjoins the first frame to env and applies z151857 to z153499 as looked up there. With
        /// no match it returns Compound.nil.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstMatch(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(SymbolCatalog.m49676).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable cframe = null;
            // Success is tested by reference against KStream.theEmptyStream. Only the head of the
            // stream, the first frame, is read; later ones are never used.
            if ((cframe = EvalSeqForm(exp, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                // The head is cast through object to Frame, and the adjoined environment is held
                // only in the local env variable.
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)cframe.getHead());
                // z153499 is looked up after adjoining, so a binding for it in the matched frame
                // can be found; MatchHead is one place that binds it.
                return env.lookupVariable(SymbolCatalog.z151857).apply(env.lookupVariable(SymbolCatalog.z153499).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
            }

            // Reached only when EvalSeqForm gave theEmptyStream. The same exp and a fresh empty
            // frame are used for this second attempt.
            if ((cframe = MatchTail(exp, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)cframe.getHead());
                return env.lookupVariable(SymbolCatalog.z151857).apply(env.lookupVariable(SymbolCatalog.z153499).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
            }

            // Neither matcher produced a frame, so Compound.nil is what EvaluateGuarded passes on
            // to z153483.
            return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
        }

        /// <summary>
        /// Succeeds only for an expression that wfeFunctorCheckExpression accepts for z149757. Its
        /// elements after the first go to ExpandSequence with the unchanged frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTail(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.z149757)) != null)
            {
                // The cast to Compound relies on the check returning a compound when non-null, and
                // cdr drops the first element. For a list whose first element is followed by a and
                // b, ExpandSequence receives (a b).
                return ExpandSequence(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                // theEmptyStream means no match; BindFirstMatch tests for it by reference.
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Handles the list one element at a time. EvalDefine runs on the first element with the
        /// current frame, and flatmap hands its results to a GenericInternalFunction built with
        /// index 4 and carrying the rest of the list. An empty list yields theEmptyStream, so
        /// nothing after the functor gives no solutions.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                // The captured array holds exp.cdr, env and globals, but not cframe.
                return EvalDefine(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 4, new object[] { exp.cdr, env, globals }));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Same shape as ExpandSequence, but each element goes through MatchFunctor and the
        /// continuation uses index 3. An empty list again yields theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandRemainder(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return MatchFunctor(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, new object[] { exp.cdr, env, globals }));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Binds the whole of exp as one segment, passing it as both exp and iseg.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable StartSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return AddSegmentBinding2(exp, exp, cframe, env, globals);
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddSegmentBinding2(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Binds m50694 to a SegmentAtom running from exp to Compound.nil, which covers every
            // remaining element; for (x y) the segment holds x and y. The frame from addBinding is
            // returned directly as the Flowable result.
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.m50694, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }

        /// <summary>
        /// Accepts only an expression that passes the check for m50608 and hands its elements after
        /// the first to MatchHead. Any other expression gives theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.m50608)) != null)
            {
                return MatchHead(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Needs at least one element. For (a b c) it binds z153499 to a, then binds m49754 to the
        /// segment (b c) through AddRestBinding. For (a) the rest is Compound.nil and the match
        /// still succeeds with an empty segment. An empty list returns theEmptyStream without
        /// touching the frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                // cframe is replaced by addBinding's result, and AddRestBinding extends that new
                // frame.
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.z153499, exp.car));
                exp = exp.cdr;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

            // exp now holds the rest of the list and is passed as both exp and iseg.
            return AddRestBinding(exp, exp, cframe, env, globals);
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddRestBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Same as AddSegmentBinding2 but under m49754: the list from exp to Compound.nil
            // becomes one SegmentAtom, and the extended frame is the result.
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.m49754, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
    }
}
