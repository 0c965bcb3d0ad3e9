/*
 * Builds a For-loop form for the evaluator from variables already bound in the environment.
 * Evaluate picks the next-statement segment, looks up the counter type, registers a rule,
 * normalizes start, end and step, and joins assignment, condition, update, body and an optional
 * trailing part through ForOperator. apply runs Evaluate only for closureid 0 with no arguments,
 * in a frame adjoined to the closure's environment. The branch on NextStmt goes through a
 * continuation chain: label 1 routes through call to ReduceCondition, which uses label 0 to reach
 * SimplifyCondition. Each step is forced in order, since later steps look up variables that
 * earlier steps define.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_gmpx_dpouspm_tubut_mtq
{
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.exceptions;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.parser.sexpressions;

    /// <summary>
    /// A closure whose overrides dispatch on integers: closureid picks the body for apply, and the
    /// label given to GenericInternalFunction picks the continuation in call.
    /// </summary>
    [System.Serializable]
    public class ConditionalClosure : ClosureAtom
    {
        /// <summary>
        /// Each defineVariable result is forced right away so the binding exists before the next
        /// lookup reads it; only the final ForOperator result is returned unforced.
        /// </summary>
        public Flowable Evaluate(Environment env, Globals globals)
        {
            Environment env1 = env;
            SymbolAtom sym1 = VbSymbolAtoms.NxtFor;
            // fl1 holds the IsEmptySegment result for NextStmt; its solutions feed the flatmap
            // below, whose head decides how NxtFor is built.
            Flowable fl1 = env.lookupVariable(VbSymbolAtoms.IsEmptySegment).apply(env.lookupVariable(VbSymbolAtoms.NextStmt).crossCons(Compound.nil), null, globals);
            ConditionalClosure instF = this;
            // Label 1 makes call send each solution of fl1 to ReduceCondition, and stateF holds
            // env then globals, the order in which call casts them back.
            int label = 1;
            object[] stateF = new object[2];
            stateF[0] = env;
            stateF[1] = globals;
            // Worked cases: NextStmt with 3 elements gives IsEmptySegment FALSE, then IsEqual(3,
            // 1) is FALSE, so the head is FALSE and NxtFor comes from SegmentSymbol of
            // SegmentFirst(NextStmt); with 1 element IsEqual is true, and when NextStmt is empty
            // ReduceCondition passes the non-FALSE value through, so in both of those cases NxtFor
            // comes from SegmentSymbol applied to the elements of Next.
            env1.defineVariable(sym1,
                fl1.flatmap(
                    new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(instF, label, stateF)).getHead() == Globals.FALSE
                ? env.lookupVariable(VbSymbolAtoms.SegmentSymbol).apply(
                    env.lookupVariable(VbSymbolAtoms.SegmentFirst).apply(
                        env.lookupVariable(VbSymbolAtoms.NextStmt).crossCons(Compound.nil),
                        null,
                        globals)
                        .crossCons(Compound.nil),
                    null,
                    globals)
                : env.lookupVariable(VbSymbolAtoms.SegmentSymbol).apply(
                    env.lookupVariable(VbSymbolAtoms.Next)
                        .crossAppend(
                        Compound.nil),
                    null,
                    globals)).forceAllSolutions();

            // CounterType comes from calling the GetType member of the SymbolTable object with
            // Counter as its single argument; the rule, ForceType and both conversions below read
            // it, so it must be bound here first.
            env.defineVariable(VbSymbolAtoms.CounterType,
                MUtils.the_sexecuting(VbSymbolAtoms.GetType, env.lookupVariable(VbSymbolAtoms.SymbolTable)).apply(
                    env.lookupVariable(VbSymbolAtoms.Counter).crossCons(Compound.nil),
                    null,
                    globals)).forceAllSolutions();

            // The UseRule member of the SelectiveRulesManager receives the list SubAtom,
            // VarInForAtom, the string from Counter's GetStr and CounterType; the result is forced
            // and then dropped.
            MUtils.the_sexecuting(VbSymbolAtoms.UseRule, env.lookupVariable(VbSymbolAtoms.SelectiveRulesManager)).apply(
                VisualBasicTokens.SubAtom.crossCons(VisualBasicTokens.VarInForAtom.crossCons(MUtils.the_sexecuting(VbSymbolAtoms.GetStr, env.lookupVariable(VbSymbolAtoms.Counter)).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(VbSymbolAtoms.CounterType).crossCons(Compound.nil)))),
                null,
                globals).forceAllSolutions();

            // After IsEnum is bound, the next statement inverts IsEmptySegment(NxtFor), so its
            // inner test is true only when NxtFor is non-empty. It then replaces NextStmt with
            // SegmentRest only when SegmentLength(NextStmt) is greater than one, the same length
            // case in which NxtFor was taken from SegmentFirst. Otherwise it yields TRUE and
            // changes nothing.
            env.defineVariable(VbSymbolAtoms.IsEnum,
                env.lookupVariable(VbSymbolAtoms.IsAEnum).apply(
                    env.lookupVariable(VbSymbolAtoms.CounterType).crossCons(Compound.nil),
                    null,
                    globals)).forceAllSolutions();

            (((((object)env.lookupVariable(VbSymbolAtoms.IsEmptySegment).apply(env.lookupVariable(VbSymbolAtoms.NxtFor).crossCons(Compound.nil), null, globals).getHead()) != ((object)(Globals.FALSE))
                ? Globals.FALSE
                : Globals.TRUE).getHead() == Globals.FALSE
                ? Globals.FALSE
                : env.lookupVariable(VbSymbolAtoms.GreaterSymbol).apply(
                    env.lookupVariable(VbSymbolAtoms.SegmentLength).apply(
                        env.lookupVariable(VbSymbolAtoms.NextStmt).crossCons(Compound.nil),
                        null,
                        globals)
                        .crossCons(VisualBasicTokens.OneIntegerAtom.crossCons(Compound.nil)),
                    null,
                    globals)).getHead() == Globals.FALSE
                    ? Globals.TRUE
                    : env.setVariable(VbSymbolAtoms.NextStmt,
                        env.lookupVariable(VbSymbolAtoms.SegmentRest).apply(
                            env.lookupVariable(VbSymbolAtoms.NextStmt).crossCons(Compound.nil),
                            null,
                            globals))).forceAllSolutions();

            // Start, end and step each go through ExtractBasicForValue with their own token atom
            // and a flag, and only the start call passes TRUE.
            env.defineVariable(VbSymbolAtoms.FixedStart,
                env.lookupVariable(VbSymbolAtoms.ExtractBasicForValue).apply(
                    env.lookupVariable(VbSymbolAtoms.Start).crossCons(VisualBasicTokens.StartAtom.crossCons(Globals.TRUE.crossCons(Compound.nil))),
                    null,
                    globals)).forceAllSolutions();

            env.defineVariable(VbSymbolAtoms.FixedEnd,
                env.lookupVariable(VbSymbolAtoms.ExtractBasicForValue).apply(
                    env.lookupVariable(VbSymbolAtoms.End).crossCons(VisualBasicTokens.EndAtom.crossCons(Globals.FALSE.crossCons(Compound.nil))),
                    null,
                    globals)).forceAllSolutions();

            env.defineVariable(VbSymbolAtoms.FixedStep,
                env.lookupVariable(VbSymbolAtoms.ExtractBasicForValue).apply(
                    env.lookupVariable(VbSymbolAtoms.Step).crossCons(VisualBasicTokens.StepAtom.crossCons(Globals.FALSE.crossCons(Compound.nil))),
                    null,
                    globals)).forceAllSolutions();

            // ResCounter is the Counter converted through ToResArrow; it becomes the target of the
            // assignment in the returned loop control.
            env.defineVariable(VbSymbolAtoms.ResCounter,
                env.lookupVariable(VbSymbolAtoms.ToResArrow).apply(
                    env.lookupVariable(VbSymbolAtoms.Counter).crossCons(Compound.nil),
                    null,
                    globals)).forceAllSolutions();

            // Arguments go in the order CounterType, Counter, FixedEnd, FixedStep; the update
            // below takes the same list without FixedEnd.
            env.defineVariable(VbSymbolAtoms.ResCondition,
                env.lookupVariable(VbSymbolAtoms.ConvertForCondition).apply(
                    env.lookupVariable(VbSymbolAtoms.CounterType).crossCons(env.lookupVariable(VbSymbolAtoms.Counter).crossCons(env.lookupVariable(VbSymbolAtoms.FixedEnd).crossCons(env.lookupVariable(VbSymbolAtoms.FixedStep).crossCons(Compound.nil)))),
                    null,
                    globals)).forceAllSolutions();

            env.defineVariable(VbSymbolAtoms.ResUpdate,
                env.lookupVariable(VbSymbolAtoms.ConvertForUpdate).apply(
                    env.lookupVariable(VbSymbolAtoms.CounterType).crossCons(env.lookupVariable(VbSymbolAtoms.Counter).crossCons(env.lookupVariable(VbSymbolAtoms.FixedStep).crossCons(Compound.nil))),
                    null,
                    globals)).forceAllSolutions();

            // The ForControlOperator list holds the assignment of ResCounter to FixedStart forced
            // to CounterType, then ResCondition, then the elements of ResUpdate spliced in by
            // crossAppend. Next to it comes the body built from StatementName through InnerFor and
            // SeqMarker. When NxtFor is empty the trailing part is nil and adds nothing; otherwise
            // NxtFor converted through ToResArrow is appended.
            return env.lookupVariable(VbSymbolAtoms.ForOperator).apply(
                env.lookupVariable(VbSymbolAtoms.ForControlOperator).apply(
                    env.lookupVariable(VbSymbolAtoms.AssignOperator).apply(
                        env.lookupVariable(VbSymbolAtoms.ResCounter).crossCons(env.lookupVariable(VbSymbolAtoms.ForceType).apply(env.lookupVariable(VbSymbolAtoms.CounterType).crossCons(env.lookupVariable(VbSymbolAtoms.FixedStart).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)),
                        null,
                        globals)
                        .crossCons(env.lookupVariable(VbSymbolAtoms.ResCondition).crossCons(env.lookupVariable(VbSymbolAtoms.ResUpdate).crossAppend(Compound.nil))),
                    null,
                    globals)
                    .crossCons(
                        env.lookupVariable(VbSymbolAtoms.ToResArrow).apply(
                            env.lookupVariable(VbSymbolAtoms.SeqMarker).apply(
                                env.lookupVariable(VbSymbolAtoms.InnerFor).apply(
                                    env.lookupVariable(VbSymbolAtoms.StatementName).crossAppend(Compound.nil),
                                    null,
                                    globals)
                                    .crossAppend(Compound.nil),
                                null,
                                globals)
                                .crossCons(Compound.nil),
                            null,
                            globals)
                            .crossCons(
                                ((((object)env.lookupVariable(VbSymbolAtoms.IsEmptySegment).apply(env.lookupVariable(VbSymbolAtoms.NxtFor).crossCons(Compound.nil), null, globals).getHead()) != ((object)(Globals.FALSE))
                                ? Globals.FALSE
                                : Globals.TRUE).getHead() == Globals.FALSE
                                    ? Compound.nil
                                    : env.lookupVariable(VbSymbolAtoms.ToResArrow).apply(
                                        env.lookupVariable(VbSymbolAtoms.NxtFor).crossAppend(Compound.nil),
                                        null,
                                        globals))
                                    .crossAppend(Compound.nil))),
                null,
                globals);
        }

        /// <summary>
        /// Continuation for label 1, run once for each solution of IsEmptySegment(NextStmt).
        /// </summary>
        public Flowable ReduceCondition(Sexp arg, Environment env, Globals globals)
        {
            // A symbolic value cannot be tested against FALSE, so it aborts the whole evaluation.
            if (arg.symbolicP())
            {
                throw new UnknownErrorException("Condition not reducible to constant");
            }
            // FALSE here means NextStmt is not empty, so the answer becomes whether its length
            // equals one, passed on through label 0.
            if (arg == Globals.FALSE)
            {
                return env.lookupVariable(VbSymbolAtoms.IsEqual).apply(
                    env.lookupVariable(VbSymbolAtoms.SegmentLength).apply(
                        env.lookupVariable(VbSymbolAtoms.NextStmt).crossCons(Compound.nil),
                        null,
                        globals)
                        .crossCons(VisualBasicTokens.OneIntegerAtom.crossCons(Compound.nil)),
                    null,
                    globals)
                    .flatmap(
                        new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(
                            this,
                            0,
                            new object[] { env, globals }));
            }
            // Any other constant means NextStmt is empty and is returned unchanged, so it is
            // non-FALSE.
            return arg;
        }

        /// <summary>
        /// Continuation for label 0, applied to the IsEqual result; it keeps FALSE as FALSE and
        /// passes any other constant through.
        /// </summary>
        public Flowable SimplifyCondition(Sexp arg, Environment env, Globals globals)
        {
            // The same symbolic check as in ReduceCondition, applied to the IsEqual result.
            if (arg.symbolicP())
            {
                throw new UnknownErrorException("Condition not reducible to constant");
            }
            if (arg == Globals.FALSE)
            {
                return Globals.FALSE;
            }
            return arg;
        }
        /// <summary>
        /// Only labels 1 and 0 are handled, and each expects state to hold an Environment then a
        /// Globals; any other label returns null.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg)
        {
            Flowable result = null;
            switch (label)
            {
                case 1: result = ReduceCondition(arg, (Environment)state[0], (Globals)state[1]); break;
                case 0: result = SimplifyCondition(arg, (Environment)state[0], (Globals)state[1]); break;
            }
            return result;
        }
        /// <summary>
        /// Selects the body run by apply; getcopy carries it into the copy.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// globals is not kept; only env is passed to the base.
        /// </summary>
        public ConditionalClosure(int cid, Environment env, Globals globals)
            : base(env)
        {
            closureid = cid;
        }
        /// <summary>
        /// For closureid 0 an empty argument list runs Evaluate in env extended with
        /// PairFrame.nil's head. Any other list sets fls to the empty stream and falls to the
        /// fallback below. For any other closureid both locals stay null and null is returned.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable fl = null; Flowable fls = null;
            switch (closureid)
            {
                case 0:
                    if (args == Compound.nil) { fls = PairFrame.nil; fl = Evaluate(env.adjoin(fls.getHead()), globals); } else { fls = KStream.theEmptyStream; }
                    break;
            }
            // Fallback when no body matched: CallXOperator yields the empty stream, any other
            // SymbolAtom is returned as is, and every other exp throws OutOfTheLanguageException.
            if (fls == KStream.theEmptyStream) { if (exp == VbSymbolAtoms.CallXOperator) { fl = KStream.theEmptyStream; } else { if (exp is SymbolAtom) { fl = exp; } else { throw new OutOfTheLanguageException(exp); } } }
            return fl;
        }

        /// <summary>
        /// Rebinds the copy to the given environment and keeps closureid; null is safe for globals
        /// because the constructor ignores it.
        /// </summary>
        public override ClosureAtom getcopy(Environment env)
        {
            return new ConditionalClosure (closureid, env, null);
        }
    }
}
