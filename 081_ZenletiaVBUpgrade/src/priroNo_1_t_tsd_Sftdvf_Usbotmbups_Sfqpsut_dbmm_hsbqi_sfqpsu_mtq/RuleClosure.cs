/*
 * Implements several rule-engine procedures as one closure type, with `closureid` choosing which
 * one `apply` runs. Each procedure first destructures its argument list into a `Frame` of bindings
 * through small pattern helpers. It then runs a body in the closure's environment adjoined with
 * that frame, calling other procedures looked up by symbol and forcing their lazy streams for
 * effect. Steps that must run once per solution are deferred through `flatmap` with a
 * `GenericInternalFunction`; `call` later resumes them by label, with a state array that carries
 * the captured environment, globals or frame. Some bodies share variables in the environment, such
 * as the flag `SymbolTable2.z1182185`, which `RunPass` raises and lowers around its work.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sfqpsut_dbmm_hsbqi_sfqpsu_mtq;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sfqpsut_dbmm_hsbqi_sfqpsu_mtq
{
    /// <summary>
    /// Instances differ only in `closureid` and the environment inherited from `ClosureAtom`;
    /// `getcopy` preserves the id when rebinding.
    /// </summary>
    [Serializable()]
    public class RuleClosure : ClosureAtom
    {
        /// <summary>
        /// Needs at least one argument: the first is bound to `SymbolTable2.z1182177` and the rest
        /// to a segment in `SymbolTable2.m182176`. For args (a b c), z1182177 = a and the segment
        /// covers (b c). An empty list gives `KStream.theEmptyStream`, which `apply` treats as a
        /// failed match.
        /// </summary>
        public Flowable RunQuery(Compound exp, Environment env, Globals globals)
        {
            Frame newbindings = PairFrame.nil;
            if (exp != Compound.nil)
            {
                newbindings = newbindings.addBinding(new Binding(SymbolTable2.z1182177, exp.car));
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            return BindRestSegment(exp, exp, newbindings, env, globals);
        }

        /// <summary>
        /// The segment runs from `exp` up to `Compound.nil`, so it spans every remaining argument
        /// and never rejects input; for a one-element argument list it spans nothing.
        /// </summary>
        public Flowable BindRestSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(SymbolTable2.m182176, new SegmentAtom(exp, Compound.nil)));
        }

        /// <summary>
        /// Runs `RunPass` only when three tests all hold. The flag `SymbolTable2.z1182185` must be
        /// FALSE, `m181742` must accept z1182177, and `z1181715` must return FALSE for z1182177
        /// against a constant. The result is always `Compound.nil`.
        /// </summary>
        public Flowable EvaluateAssertions(Environment env, Globals globals)
        {


            Flowable tmp0_;
            // `tmp0_` is the negation of the flag, so a pass already in progress (flag TRUE) stops
            // the checks here.
            if (env.lookupVariable(SymbolTable2.z1182185).getHead() != Globals.FALSE)
            {
                tmp0_ = Globals.FALSE;
            }
            else
            {
                tmp0_ = Globals.TRUE;
            }

            Flowable tmp1_;
            if (tmp0_.getHead() != Globals.FALSE)
            {
                Flowable tmp0_1;
                // The predicate is called with a one-element list holding z1182177, and the third
                // `apply` argument is null.
                if (env.lookupVariable(SymbolTable2.m181742).apply(env.lookupVariable(SymbolTable2.z1182177).crossCons(Compound.nil), null, globals).getHead() != Globals.FALSE)
                {
                    Flowable tmp0_2;
                    // `tmp0_2` negates the comparison, so a non-FALSE answer from `z1181715`
                    // suppresses the pass.
                    if (env.lookupVariable(SymbolTable2.z1181715).apply(env.lookupVariable(SymbolTable2.z1182177).crossCons((ConstantTable.z1181483).crossCons(Compound.nil)), null, globals).getHead() != Globals.FALSE)
                    {
                        tmp0_2 = Globals.FALSE;
                    }
                    else
                    {
                        tmp0_2 = Globals.TRUE;
                    }

                    tmp0_1 = tmp0_2;
                }
                else
                {
                    tmp0_1 = Globals.FALSE;
                }

                tmp1_ = tmp0_1;
            }
            else
            {
                tmp1_ = Globals.FALSE;
            }

            (tmp1_.getHead() == Globals.FALSE ? Globals.TRUE : RunPass(env, globals)).forceAllSolutions();
            return Compound.nil;
        }
        /// <summary>
        /// The flag is set to TRUE before the work, so nested `EvaluateAssertions` calls made
        /// during the pass see it and skip. It is set back to FALSE at the end.
        /// </summary>
        public Flowable RunPass(Environment env, Globals globals)
        {

            env.setVariable(SymbolTable2.z1182185, Globals.TRUE).forceAllSolutions();
            // Rebuilds the full argument list by consing z1182177 onto the segment; `crossAppend`
            // with nil splices the segment's elements in. For (a b c), `z1182173` receives (a b
            // c), and its result is defined as z1182191.
            env.defineVariable(SymbolTable2.z1182191, env.lookupVariable(SymbolTable2.z1182173).apply(env.lookupVariable(SymbolTable2.z1182177).crossCons(env.lookupVariable(SymbolTable2.m182176).crossAppend(Compound.nil)), null, globals)).forceAllSolutions();
            ProcessSolutions(env, globals).forceAllSolutions();
            return env.setVariable(SymbolTable2.z1182185, Globals.FALSE);
        }

        public Flowable ProcessSolutions(Environment env, Globals globals)
        {

            // Only the first solution of z1182191 is examined; later solutions are ignored.
            Sexp z1182191 = env.lookupVariable(SymbolTable2.z1182191).getHead();
            Flowable tmp116 = null;
            Frame bindings = PairFrame.nil;

            // A non-matching value does nothing and yields `Compound.nil`.
            if ((tmp116 = MatchHead(z1182191, bindings, env, globals)) != KStream.theEmptyStream)
            {
                // The matched frame supplies z1181607, m181608 and z1181609 to `EmitMatchResult`.
                env = env.adjoin((Frame)tmp116.getHead());
                return EmitMatchResult(env, globals);
            }
            else
            {
                tmp116 = PairFrame.nil;
                return Compound.nil;
            }
        }
        /// <summary>
        /// Calls `z1181603` with the three matched values. When `z1181715` reports m181608 equal to
        /// a constant, `RecordNoMatch` runs first.
        /// </summary>
        public Flowable EmitMatchResult(Environment env, Globals globals)
        {

            (env.lookupVariable(SymbolTable2.z1181715).apply(env.lookupVariable(SymbolTable2.m181608).crossCons(ConstantTable.z1181855.crossCons(Compound.nil)), null, globals).getHead() == Globals.FALSE ? Globals.TRUE : RecordNoMatch(env, globals)).forceAllSolutions();
            // The arguments follow the order in which `BindTripleArguments` bound them: z1181607,
            // m181608, z1181609.
            env.lookupVariable(SymbolTable2.z1181603).apply(env.lookupVariable(SymbolTable2.z1181607).crossCons(env.lookupVariable(SymbolTable2.m181608).crossCons(env.lookupVariable(SymbolTable2.z1181609).crossCons(Compound.nil))), null, globals).forceAllSolutions();


            return Compound.nil;
        }


        public Flowable RecordNoMatch(Environment env, Globals globals)
        {

            // Also calls `z1181603`, but passes `m181716` applied to z1181607 as the first value
            // and a constant as the second.
            env.lookupVariable(SymbolTable2.z1181603).apply(env.lookupVariable(SymbolTable2.m181716).apply(env.lookupVariable(SymbolTable2.z1181607).crossCons(Compound.nil), null, globals).crossCons(ConstantTable.m181818.crossCons(env.lookupVariable(SymbolTable2.z1181609).crossCons(Compound.nil))), null, globals).forceAllSolutions();


            // Updates the existing m181608 binding rather than defining a new one, so callers
            // using this same environment see the constant.
            return env.setVariable(SymbolTable2.m181608, ConstantTable.m181948);
        }
        /// <summary>
        /// Accepts only values whose functor is `SymbolTable2.z1182181`. A non-null check result is
        /// treated as a compound whose cdr holds the arguments.
        /// </summary>
        public Flowable MatchHead(Sexp exp,
                                 Frame cframe,
                                 Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,
                                                           SymbolTable2.z1182181)) != null)
            {
                return BindTripleArguments(((Compound)exp).cdr, cframe,
                                env, globals);
            }
            return KStream.theEmptyStream;
        }
        public Flowable BindTripleArguments(Compound exp, Frame cframe,
                                 Environment env, Globals globals)
        {
            // Exactly three arguments are required; a list of two or four yields the empty stream.
            // The returned frame doubles as the match result, and callers cast its head back to
            // `Frame`.
            if (exp.Length() == 3)
            {
                cframe = cframe.addBinding(new Binding(SymbolTable2.z1181607, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolTable2.m181608, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolTable2.z1181609, exp.car));
                exp = exp.cdr;
                return cframe;

            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Destructures the arguments the same way as `RunQuery`, and is the matcher for closureid
        /// 2.
        /// </summary>
        public Flowable ExecuteAssertion(Compound exp,
                                 Environment env, Globals globals)
        {
            Frame bindings = PairFrame.nil;

            if (exp != Compound.nil)
            {
                bindings = bindings.addBinding(new Binding(SymbolTable2.z1182177, exp.car));
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }

            return BindTailSegment(exp, exp, bindings, env, globals);
        }

        /// <summary>
        /// As in `BindRestSegment`, the segment covers every argument after the first and never
        /// rejects the input.
        /// </summary>
        public Flowable BindTailSegment(Compound exp,
                                 Compound iseg,
                                 Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(SymbolTable2.m182176, new SegmentAtom(exp, Compound.nil)));
        }
        public Flowable ApplyRetractCommand(Environment env, Globals globals)
        {

            // Defines m181608 from one of two sources. If `m182178` returns FALSE for the rest
            // segment, it uses `z1182175` applied to that segment; otherwise it uses `m182102`
            // applied to z1182177.
            env.defineVariable(SymbolTable2.m181608, env.lookupVariable(SymbolTable2.m182178).apply(env.lookupVariable(SymbolTable2.m182176).crossCons(Compound.nil), null, globals).getHead() == Globals.FALSE ? env.lookupVariable(SymbolTable2.z1182175).apply(env.lookupVariable(SymbolTable2.m182176).crossCons(Compound.nil), null, globals) : env.lookupVariable(SymbolTable2.m182102).apply(env.lookupVariable(SymbolTable2.z1182177).crossCons(Compound.nil), null, globals)).forceAllSolutions();

            // The double negation means `ApplyDefinition` runs only when `m182112` returns FALSE
            // for m181608. Otherwise the result is `Compound.nil`.
            return (env.lookupVariable(SymbolTable2.m182112).apply(env.lookupVariable(SymbolTable2.m181608).crossCons(Compound.nil), null, globals).getHead() != Globals.FALSE ? Globals.FALSE : Globals.TRUE).getHead() == Globals.FALSE ? Compound.nil : ApplyDefinition(env, globals);
        }

        /// <summary>
        /// Builds a three-part value from z1182177 and the m181608 defined by
        /// `ApplyRetractCommand`, so it must run after that definition.
        /// </summary>
        public Flowable ApplyDefinition(Environment env, Globals globals)
        {
            // z1181609 comes from `z1182157` applied to z1182177 and decides the branch below.
            env.defineVariable(SymbolTable2.z1181609, env.lookupVariable(SymbolTable2.z1182157).apply(env.lookupVariable(SymbolTable2.z1182177).crossCons(Compound.nil), null, globals)).forceAllSolutions();


            // When z1181609 is FALSE, z1181607 is built by `z1181713` from z1181521, a constant
            // and z1182177. Otherwise z1181607 is z1182177 itself.
            env.defineVariable(SymbolTable2.z1181607, env.lookupVariable(SymbolTable2.z1181609).getHead() == Globals.FALSE ? env.lookupVariable(SymbolTable2.z1181713).apply(env.lookupVariable(SymbolTable2.z1181521).crossCons(ConstantTable.m182180.crossCons(env.lookupVariable(SymbolTable2.z1182177).crossCons(Compound.nil))), null, globals) : env.lookupVariable(SymbolTable2.z1182177)).forceAllSolutions();

            // The chosen z1181607 is then passed through `z1181589`, and the binding is
            // overwritten with the result.
            env.setVariable(SymbolTable2.z1181607, env.lookupVariable(SymbolTable2.z1181589).apply(env.lookupVariable(SymbolTable2.z1181607).crossCons(Compound.nil), null, globals)).forceAllSolutions();

            // Calls `z1182181` with the same symbol and argument order that `MatchHead` and
            // `BindTripleArguments` destructure.
            return env.lookupVariable(SymbolTable2.z1182181).apply(env.lookupVariable(SymbolTable2.z1181607).crossCons(env.lookupVariable(SymbolTable2.m181608).crossCons(env.lookupVariable(SymbolTable2.z1181609).crossCons(Compound.nil))), null, globals);
        }
        /// <summary>
        /// Matches exactly one argument. (x) binds x to z1182161, while () and (x y) both yield the
        /// empty stream.
        /// </summary>
        public Flowable BindSingleArgument(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;

            if (!(exp == Compound.nil || exp.cdr != Compound.nil))
            {
                cframe = cframe.addBinding(new Binding(SymbolTable2.z1182161, exp.car));
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Negates `m182112` applied to a nested call: `z1182159` receives `m182160` of z1182161
        /// together with m182162. The result is TRUE exactly when `m182112` returns FALSE.
        /// </summary>
        public Flowable TestNotExists(Environment env, Globals globals)
        {

            return (env.lookupVariable(SymbolTable2.m182112).apply(env.lookupVariable(SymbolTable2.z1182159).apply(env.lookupVariable(SymbolTable2.m182160).apply(env.lookupVariable(SymbolTable2.z1182161).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolTable2.m182162).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).getHead() != Globals.FALSE ? Globals.FALSE : Globals.TRUE);
        }

        /// <summary>
        /// Matches exactly two arguments, binding z1181669 and m182118; `ExecuteRule` reads both.
        /// </summary>
        public Flowable BindPairArguments(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;

            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(SymbolTable2.z1181669, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolTable2.m182118, exp.car));
                exp = exp.cdr;
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Entry used by closureid 0; it only forwards to `ExecuteRule`.
        /// </summary>
        public Flowable ExecuteRuleStep(Environment env, Globals globals)
        {
            return ExecuteRule(env, globals);
        }
        /// <summary>
        /// Tries four shapes against the first value of m182118, in a fixed order, and the first
        /// one that matches decides the result. If none match, the result is `Compound.nil`.
        /// </summary>
        public Flowable ExecuteRule(Environment env, Globals globals)
        {

            Sexp m182118 = env.lookupVariable(SymbolTable2.m182118).getHead();
            Flowable tmp117 = null;
            Frame bindings = PairFrame.nil;
            // `mustdo` is true when the pattern did not match, which sends control on to the next
            // pattern.
            bool mustdo = (tmp117 = MatchRuleCandidate(m182118,
                                            bindings,
                                            env, globals)) == KStream.theEmptyStream;

            if (!mustdo)
            {
                env = env.adjoin((Frame)tmp117.getHead());
                // Acts as a three-way choice. A non-FALSE `z1181715` comparison of m182120 with
                // the result of `m182128` returns one constant. Otherwise a non-FALSE `m182126`
                // test of z1181669 returns a second constant. The test on `Globals.TRUE` serves as
                // the default and returns a third constant.
                return (env.lookupVariable(SymbolTable2.z1181715).apply(env.lookupVariable(SymbolTable2.m182120).crossCons(env.lookupVariable(SymbolTable2.m182128).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals).getHead() != Globals.FALSE ? ConstantTable.z1182127 : (env.lookupVariable(SymbolTable2.m182126).apply(env.lookupVariable(SymbolTable2.z1181669).crossCons(Compound.nil), null, globals).getHead() != Globals.FALSE ? ConstantTable.z1182125 : (Globals.TRUE.getHead() != Globals.FALSE ? ConstantTable.m182124 : Globals.FALSE)));

            }
            // Second shape: functor m181804 with exactly one argument. Each matching frame also
            // gains m182132, bound to the whole expression.
            mustdo = (tmp117 = FlatmapClause(m182118,
                                        bindings,
                                        env, globals)) == KStream.theEmptyStream;
            if (!mustdo)
            {
                env = env.adjoin((Frame)tmp117.getHead());
                // Calls `m181772` with z1181669 and the result of running the m182110 executor on
                // m182132.
                return env.lookupVariable(SymbolTable2.m181772).apply(env.lookupVariable(SymbolTable2.z1181669).crossCons(MUtils.the_sexecuting(SymbolTable2.z1182109, env.lookupVariable(SymbolTable2.m182110)).apply(env.lookupVariable(SymbolTable2.m182132).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);

            }
            // Third shape: functor z1182111 with exactly two arguments, as a stream of frames that
            // each carry m182132.
            Flowable FIApply130 = (MatchGoalHead(m182118,
                                            bindings,
                                            env, globals));

            Flowable FITrg131 = FIApply130;
            object[] FIClosure132 = new object[2];
            FIClosure132[0] = env;
            FIClosure132[1] = globals;

            // Label 3 keeps only the frames whose goal evaluates to non-FALSE. A non-empty result
            // returns a constant, regardless of how many frames passed.
            mustdo = (tmp117 = FITrg131.flatmap(new GenericInternalFunction(this, 3, FIClosure132))) == KStream.theEmptyStream;
            if (!mustdo)
            {
                return ConstantTable.m181956;
            }
            // Fourth shape: functor m182154 with no arguments. Both outcomes return
            // `Compound.nil`.
            mustdo = (tmp117 = MatchRuleHead(m182118,
                                        bindings,
                                        env, globals)) == KStream.theEmptyStream;
            if (!mustdo)
            {
                return Compound.nil;
            }
            tmp117 = PairFrame.nil;
            return Compound.nil;

        }
        public Flowable MatchRuleHead(Sexp exp,
                                 Frame cframe,
                                 Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,
                                                           SymbolTable2.m182154)) != null)
            {
                return CheckEmptyTail(((Compound)exp).cdr, cframe,
                               env, globals);
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Accepts only an empty argument list; any argument yields the empty stream.
        /// </summary>
        public Flowable CheckEmptyTail(Compound exp, Frame cframe,
                                Environment env, Globals globals)
        {
            if (exp == Compound.nil)
            {
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Called by `call` label 3 for each candidate frame.
        /// </summary>
        public Flowable EvaluateQueryGoal(Environment env, Globals globals)
        {
            return EvaluateGoal(env, globals);
        }
        public Flowable MatchGoalHead(Sexp exp,
                                 Frame cframe,
                                 Environment env, Globals globals)
        {
            return FlatmapGoal(exp, cframe,
                            env, globals);
        }
        /// <summary>
        /// Runs the m182110 executor on m182132 and checks whether its first value has functor
        /// z1181781, with any arguments. It returns the `Globals.TRUE` or `Globals.FALSE` objects
        /// themselves, which `call` label 3 compares by reference.
        /// </summary>
        public Flowable EvaluateGoal(Environment env, Globals globals)
        {
            Sexp qsolution = MUtils.the_sexecuting(SymbolTable2.z1182109, env.lookupVariable(SymbolTable2.m182110)).apply(env.lookupVariable(SymbolTable2.m182132).crossCons(Compound.nil), null, globals).getHead();
            Flowable tmp127 = null;
            Frame bindings = PairFrame.nil;

            if ((tmp127 = MatchGoalBody(qsolution, bindings, env, globals)) != KStream.theEmptyStream)
            {
                return Globals.TRUE;
            }
            tmp127 = PairFrame.nil;
            return Globals.FALSE;
        }
        public Flowable MatchGoalBody(Sexp exp,
                                 Frame cframe,
                                 Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,
                                                           SymbolTable2.z1181781)) != null)
            {
                return BindGoalSegment(((Compound)exp).cdr, cframe,
                               env, globals);
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Binds all arguments, including none, as a segment in m181498, so only the functor check
        /// can reject.
        /// </summary>
        public Flowable BindGoalSegment(Compound exp, Frame cframe,
                                Environment env, Globals globals)
        {
            return BindGoalTail(exp, exp, cframe,
                            env, globals);
        }
        public Flowable BindGoalTail(Compound exp,
                                 Compound iseg,
                                 Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(SymbolTable2.m181498, new SegmentAtom(exp, Compound.nil)));
        }
        /// <summary>
        /// Matches the functor and arity, then flatmaps each frame through label 1. The state holds
        /// `exp`, `env` and `globals` in that order, matching the casts in `call`.
        /// </summary>
        public Flowable FlatmapGoal(Sexp exp,
                                 Frame cframe,
                                 Environment env, Globals globals)
        {

            Flowable FIApply138 = MatchFirstClause(exp,
                                                   cframe,
                                                   env, globals);

            Flowable FITrg142 = FIApply138;
            object[] FIClosure137 = new object[3];
            FIClosure137[0] = exp;
            FIClosure137[1] = env;
            FIClosure137[2] = globals;

            return FITrg142.flatmap(new GenericInternalFunction(this, 1, FIClosure137));
        }

        /// <summary>
        /// Binds m182132 to the whole matched expression rather than to its arguments, so later
        /// steps can execute it as a goal.
        /// </summary>
        public Flowable BindGoalFrame(Sexp exp,
                                Frame cframe,
                                Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(SymbolTable2.m182132, exp));
            return cframe;
        }
        public Flowable MatchFirstClause(Sexp exp,
                                Frame cframe,
                                Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,
                                                           SymbolTable2.z1182111)) != null)
            {
                return BindClauseArguments(((Compound)exp).cdr, cframe,
                                env, globals);
            }
            return KStream.theEmptyStream;
        }
        public Flowable BindClauseArguments(Compound exp, Frame cframe,
                                 Environment env, Globals globals)
        {
            // Exactly two arguments, bound to m181748 and z1181749.
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(SymbolTable2.m181748, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolTable2.z1181749, exp.car));
                exp = exp.cdr;
                return cframe;

            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Same flow as `FlatmapGoal`, but uses label 0 and the functor m181804.
        /// </summary>
        public Flowable FlatmapClause(Sexp exp,
                                 Frame cframe,
                                 Environment env, Globals globals)
        {

            Flowable FIApply134 = MatchClauseHead(exp,
                                           cframe,
                                           env, globals);

            Flowable FITrg135 = FIApply134;
            object[] FIClosure136 = new object[3];
            FIClosure136[0] = exp;
            FIClosure136[1] = env;
            FIClosure136[2] = globals;

            return FITrg135.flatmap(new GenericInternalFunction(this, 0, FIClosure136));
        }
        /// <summary>
        /// Identical in effect to `BindGoalFrame`: it adds m182132 bound to the whole expression.
        /// </summary>
        public Flowable BindClauseFrame(Sexp exp,
                                Frame cframe,
                                Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(SymbolTable2.m182132, exp));
            return cframe;
        }
        public Flowable MatchClauseHead(Sexp exp,
                                 Frame cframe,
                                 Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,
                                                           SymbolTable2.m181804)) != null)
            {
                return BindClauseArgument(((Compound)exp).cdr, cframe,
                               env, globals);
            }
            return KStream.theEmptyStream;
        }
        public Flowable BindClauseArgument(Compound exp, Frame cframe,
                                Environment env, Globals globals)
        {
            // True only for a one-element list. For (x), z1182129 = x.
            if (!(exp == Compound.nil || exp.cdr != Compound.nil))
            {
                cframe = cframe.addBinding(new Binding(SymbolTable2.z1182129, exp.car));
                return cframe;

            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// First shape tried by `ExecuteRule`: functor z1182123 with at least one argument.
        /// </summary>
        public Flowable MatchRuleCandidate(Sexp exp,
                                Frame cframe,
                                Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,
                                                           SymbolTable2.z1182123)) != null)
            {
                return BindRuleArguments(((Compound)exp).cdr,
                                cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// The first argument goes to m182120 and the remainder to a segment in m181498. With no
        /// arguments the match yields the empty stream.
        /// </summary>
        public Flowable BindRuleArguments(Compound exp, Frame cframe,
                                 Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(SymbolTable2.m182120, exp.car));
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            return BindRuleTail(exp, exp, cframe, env, globals);
        }
        public Flowable BindRuleTail(Compound exp,
                                 Compound iseg,
                                 Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(SymbolTable2.m181498, new SegmentAtom(exp, Compound.nil)));
        }
        /// <summary>
        /// Resumes steps deferred by `flatmap`. The label matches the number given to
        /// `GenericInternalFunction`, `state` is that function's captured array, and `arg` is the
        /// current stream element. An unknown label returns null.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg)
        {
            Flowable FIApplyVar143 = null;

            switch (label)
            {
                case 5:
                    {
                        // Labels 4 and 5 use this closure's own `env` and take globals from
                        // `state[0]`. The element's head is cast to `Frame`, and the adjoined
                        // environment is stored in `InternalFunction.addjoinresult` before use.
                        InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                        FIApplyVar143 = EvaluateAssertions(InternalFunction.addjoinresult,
                                                 (Globals)state[0]);
                        break;
                    }
                case 4:
                    {
                        // Runs `ApplyRetractCommand` once for this frame, with the same
                        // environment handling as label 5.
                        InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                        FIApplyVar143 = ApplyRetractCommand(InternalFunction.addjoinresult,
                                                 (Globals)state[0]);
                        break;

                    }
                case 3:
                    {
                        Flowable beta0 = null;
                        // `state[0]` is the environment and `state[1]` the globals captured in
                        // `ExecuteRule`, and `arg` is a candidate frame.
                        beta0 = EvaluateQueryGoal(((Environment)state[0]).adjoin((Frame)arg),
                                        (Globals)state[1]);
                        if (beta0 == KStream.theEmptyStream)
                        {
                            FIApplyVar143 = KStream.theEmptyStream;
                        }
                        else
                        {
                            // A single-value result is tested directly: FALSE drops the frame, and
                            // anything else returns the frame itself as the solution.
                            if (beta0.isSingletonStream())
                            {
                                if (beta0 == Globals.FALSE)
                                {
                                    FIApplyVar143 = KStream.theEmptyStream;
                                }
                                else
                                {
                                    return arg;
                                }
                            }
                            else
                            {
                                // For a multi-value result, the frame is captured and label 2
                                // emits it once for each non-FALSE value.
                                Flowable FITrg144 = beta0;
                                object[] FIClosure145 = new object[1];
                                FIClosure145[0] = arg;

                                return FITrg144.flatmap(new GenericInternalFunction(this, 2, FIClosure145));
                            }
                        }
                        break;
                    }
                case 2:
                    {
                        // Any non-FALSE value lets the captured frame through, and FALSE yields
                        // no solutions.
                        if (arg != Globals.FALSE)
                        {
                            FIApplyVar143 = (Flowable)state[0];
                        }
                        else
                        {
                            return KStream.theEmptyStream;
                        }
                        break;
                    }
                case 1:
                    {
                        // `state` is the expression, environment and globals captured in
                        // `FlatmapGoal`, and `arg` is the matched frame.
                        FIApplyVar143 = BindGoalFrame((Sexp)state[0],
                                                (Frame)arg, (Environment)state[1],
                                                (Globals)state[2]);
                        break;

                    }
                case 0:
                    {
                        // Same layout as label 1, captured in `FlatmapClause`.
                        FIApplyVar143 = BindClauseFrame((Sexp)state[0],
                                                (Frame)arg, (Environment)state[1],
                                                (Globals)state[2]);
                        break;

                    }
            }
            return FIApplyVar143;

        }
        /// <summary>
        /// Selects the branch in `apply`; the constructor and `getcopy` set it.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// `env` goes to `ClosureAtom`, where the bodies read it as `env`.
        /// </summary>
        public RuleClosure(int cid, Environment env, Globals globals) : base(env)
        {
            this.closureid = cid;
        }
        /// <summary>
        /// Destructures `args` with the matcher for this `closureid`, then runs the body on the
        /// first matching frame.
        /// </summary>
        public override Flowable apply(Compound args,
                                       Flowable exp,
                                       Globals globals)
        {
            Flowable FIApplyVar0 = null;
            Flowable exps = null;

            switch (closureid)
            {
                case 0:
                    {
                        // Closureid 0: two arguments, then `ExecuteRuleStep`.
                        exps = BindPairArguments(args, env, globals);
                        if (exps != KStream.theEmptyStream)
                        {
                            FIApplyVar0 = ExecuteRuleStep(env.adjoin((Frame)exps.getHead()),
                                                   globals);
                        }
                        break;
                    }
                case 1:
                    {
                        // Closureid 1: one argument, then `TestNotExists`.
                        exps = BindSingleArgument(args, env, globals);
                        if (exps != KStream.theEmptyStream)
                        {
                            FIApplyVar0 = TestNotExists(env.adjoin((Frame)exps.getHead()),
                                                  globals);

                        }
                        break;
                    }
                case 2:
                    {
                        exps = ExecuteAssertion(args, env, globals);
                        if (exps != KStream.theEmptyStream)
                        {
                            // When `exp` is `SymbolTable2.z1181511` (a reference comparison), the
                            // body is deferred through label 4 and the result is a stream.
                            // Otherwise the body runs at once on the first frame.
                            if (exp != SymbolTable2.z1181511)
                            {
                                FIApplyVar0 = ApplyRetractCommand(env.adjoin((Frame)exps.getHead()),
                                                      globals);
                            }
                            else
                            {
                                Flowable FITrg1 = exps;
                                object[] FIClosure4 = new object[1];
                                FIClosure4[0] = globals;

                                FIApplyVar0 = FITrg1
                                              .flatmap(new GenericInternalFunction(this, 4, FIClosure4));
                            }
                        }
                        break;
                    }
                case 3:
                    {
                        exps = RunQuery(args, env, globals);
                        if (exps != KStream.theEmptyStream)
                        {
                            // Same choice as closureid 2, but with `EvaluateAssertions` and label
                            // 5.
                            if (exp != SymbolTable2.z1181511)
                            {
                                FIApplyVar0 = EvaluateAssertions(env.adjoin((Frame)exps.getHead()),
                                                       globals);
                            }
                            else
                            {
                                Flowable FITrg0 = exps;
                                object[] FIClosure3 = new object[1];
                                FIClosure3[0] = globals;

                                FIApplyVar0 = FITrg0
                                              .flatmap(new GenericInternalFunction(this, 5, FIClosure3));
                            }
                        }
                        break;
                    }
            }
            // When argument matching produced the empty stream, `exp` decides the outcome.
            // `SymbolTable2.z1181511` gives the empty stream, any other `SymbolAtom` is returned
            // as the value, and anything else throws. A `closureid` outside 0 to 3 leaves `exps`
            // null, so the method returns null.
            if (exps == KStream.theEmptyStream)
            {
                if (exp == SymbolTable2.z1181511)
                {
                    FIApplyVar0 = KStream.theEmptyStream;
                }
                else if ((exp is SymbolAtom))
                {
                    FIApplyVar0 = exp;
                }
                else
                {
                    throw new OutOfTheLanguageException(exp);
                }
            }
            return FIApplyVar0;
        }
        public override ClosureAtom getcopy(Environment env)
        {

            // Keeps `closureid` but binds to the new environment. The constructor is given null
            // for globals.
            return new RuleClosure(closureid, env, null);
        }
    }
}
