/*
 * Matches list expressions against fixed shapes and calls functions stored in the environment,
 * using the names that a match binds. Each matcher step takes a list or atom plus a Frame. It
 * returns KStream.theEmptyStream when nothing matches, or a Frame (or a stream of frames) extended
 * with new Binding entries, and it passes the cdr of a matched compound to the next step. The
 * segment matchers try each split point of a list, bind a SegmentAtom to the prefix, and
 * interleave a success with a GenericPromise. EvaluateQuery and ApplyRuleBody match a value from
 * an empty PairFrame, adjoin the first frame to the environment, then read the bound names.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_efdmbsbujpot3_mtq
{
    public partial class ControlForm : ClosureAtom
    {
        /// <summary>
        /// Accepts only a one-element list and binds that element to z182475; an empty list or a
        /// longer one yields the empty stream.
        /// </summary>
        public Flowable BindSingleArgument(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp == Compound.nil || exp.cdr != Compound.nil)
            {
                return KStream.theEmptyStream;
            }
            cframe = cframe.addBinding(new Binding(SymbolCatalog.z182475, exp.car));
            return cframe;
        }

        /// <summary>
        /// The ternary runs z182493 and assigns z182467 only when z182495's result head is not
        /// Globals.FALSE; the FALSE branch just yields TRUE. Both branches are forced before the
        /// return.
        /// </summary>
        public Flowable EvaluateNegation(Environment env, Globals globals)
        {
            (env.lookupVariable(SymbolCatalog.z182495).apply(env.lookupVariable(SymbolCatalog.z182291).crossCons((Flowable)Compound.nil), (Flowable)null, globals).getHead() == Globals.FALSE
                ? (Flowable)Globals.TRUE
                : env.setVariable(SymbolCatalog.z182467, env.lookupVariable(SymbolCatalog.z182493).apply(env.lookupVariable(SymbolCatalog.z182291).crossCons(((Sexp)KnownSymbols.OneValue).crossCons((Flowable)Compound.nil)), (Flowable)null, globals))).forceAllSolutions();
            // Builds the argument list (z182475, m82466(m82414, z182291)), so m82466 is called
            // twice, the inner result becoming its own second argument. z182475 and z182291 are
            // the names BindOperandPair binds.
            return env.lookupVariable(SymbolCatalog.m82466).apply(env.lookupVariable(SymbolCatalog.z182475).crossCons(env.lookupVariable(SymbolCatalog.m82466).apply(env.lookupVariable(SymbolCatalog.m82414).crossCons(env.lookupVariable(SymbolCatalog.z182291).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons((Flowable)Compound.nil)), (Flowable)null, globals);
        }

        public Flowable EvaluateFunctorArguments(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // A non-null result is the matched compound with functor ParseKey, whose cdr is its
            // argument list.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolCatalog.ParseKey)) != null)
            {
                return EvaluateArguments(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        public Flowable EvaluateArguments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return InterleaveSegments(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Lists the split points of exp. The segment bound to m82488 starts empty and grows by one
        /// element each time a split fails. For (a b c), the tail (a b c) and then (b c) fail
        /// EvaluateFirstGoal's one-element rule, and (c) is tried with the segment holding (a b).
        /// </summary>
        public Flowable InterleaveSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            // Saved before the m82488 binding is added, so the promise gets the caller's frame and
            // not this call's segment binding.
            Frame startFrame = cframe;
            SegmentAtom segment = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(SymbolCatalog.m82488, segment));
            while (exp != Compound.nil)
            {
                Flowable solutions = EvaluateFirstGoal(exp, cframe, env, globals);
                if (solutions != KStream.theEmptyStream)
                {
                    object[] arguments = new object[] { exp, iseg, startFrame, env, globals };
                    // The first success returns right away, interleaved with a promise that holds
                    // the current position, the segment start and the original frame under
                    // selector 4.
                    return solutions.interleave((Forzable)new GenericPromise((DelayedCallInterface)this, 4, arguments));
                }
                exp = exp.cdr;
                // The SegmentAtom is already in cframe, so moving its end here changes what the
                // binding covers without adding a new binding.
                segment.setEnd(exp);
            }
            // Reached only when every split failed; exp is nil here, so this yields the empty
            // stream.
            return EvaluateFirstGoal(exp, cframe, env, globals);
        }

        /// <summary>
        /// Matches only a list of exactly one item, so a segment match can succeed only once the
        /// segment covers everything except the last element.
        /// </summary>
        public Flowable EvaluateFirstGoal(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp == Compound.nil || exp.cdr != Compound.nil)
            {
                return KStream.theEmptyStream;
            }
            return EvaluateGoal(exp.car, cframe, env, globals);
        }

        public Flowable EvaluateGoal(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolCatalog.m82478)) != null)
            {
                return BindOperandPair(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Expects the argument list to have exactly three items. The first is skipped, the second
        /// is bound to z182475 and the third to z182291.
        /// </summary>
        public Flowable BindOperandPair(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.Length() != 3)
            {
                return KStream.theEmptyStream;
            }
            exp = exp.cdr;
            cframe = cframe.addBinding(new Binding(SymbolCatalog.z182475, exp.car));
            exp = exp.cdr;
            cframe = cframe.addBinding(new Binding(SymbolCatalog.z182291, exp.car));
            return cframe;
        }

        /// <summary>
        /// Matches the head of z182363, the variable that ApplyRuleBody assigns. On success it
        /// returns the m82374 value bound by BindRemainingGoals; otherwise it returns Compound.nil.
        /// </summary>
        public Flowable EvaluateQuery(Environment env, Globals globals)
        {
            Sexp query = env.lookupVariable(SymbolCatalog.z182363).getHead();
            Flowable solutions = EvaluateSegmentInput(query, PairFrame.nil, env, globals);
            if (solutions != KStream.theEmptyStream)
            {
                // Only the first matching frame is used, and adjoining it makes its bindings
                // readable through env.lookupVariable.
                env = env.adjoin((Frame)(object)solutions.getHead());
                return env.lookupVariable(SymbolCatalog.m82374);
            }
            return Compound.nil;
        }

        public Flowable EvaluateSegmentInput(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp is SegmentAtom)
            {
                // Only a SegmentAtom is accepted, and its segmentValue list is what gets matched.
                return EvaluateFirstSegmentItem(((SegmentAtom)exp).segmentValue(), cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        public Flowable EvaluateFirstSegmentItem(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp == Compound.nil || exp.cdr != Compound.nil)
            {
                return KStream.theEmptyStream;
            }
            return EvaluateSegmentGoal(exp.car, cframe, env, globals);
        }

        public Flowable EvaluateSegmentGoal(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolCatalog.m82350)) != null)
            {
                return BindRemainingGoals(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Needs at least one argument. The first is bound to m82374 and the rest go to
        /// BindSegmentVariable.
        /// </summary>
        public Flowable BindRemainingGoals(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp == Compound.nil)
            {
                return KStream.theEmptyStream;
            }
            cframe = cframe.addBinding(new Binding(SymbolCatalog.m82374, exp.car));
            exp = exp.cdr;
            return BindSegmentVariable(exp, exp, cframe, env, globals);
        }

        public Flowable BindSegmentVariable(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            // Binds z182373 to a segment running from exp to the end of the list; iseg is not
            // used.
            return cframe.addBinding(new Binding(SymbolCatalog.z182373, new SegmentAtom(exp, (Compound)Compound.nil)));
        }

        /// <summary>
        /// Reports only whether the matcher produced a non-empty stream. No bindings are adjoined
        /// or returned.
        /// </summary>
        public Flowable EvaluateHasSolution(Environment env, Globals globals)
        {
            Sexp goal = env.lookupVariable(SymbolCatalog.m82360).getHead();
            if (EvaluateSegmentHasSolution(goal, PairFrame.nil, env, globals) != KStream.theEmptyStream)
            {
                return Globals.TRUE;
            }
            return Globals.FALSE;
        }

        public Flowable EvaluateSegmentHasSolution(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp is SegmentAtom)
            {
                return EvaluateSegmentSolutions(((SegmentAtom)exp).segmentValue(), cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        public Flowable EvaluateSegmentSolutions(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return InterleaveSegmentGoals(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Uses the same split-point search as InterleaveSegments, but the segment is bound to
        /// z182309, each tail is tried with FlatmapGoals, and the promise uses selector 3.
        /// </summary>
        public Flowable InterleaveSegmentGoals(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame startFrame = cframe;
            SegmentAtom segment = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(SymbolCatalog.z182309, segment));
            while (exp != Compound.nil)
            {
                Flowable solutions = FlatmapGoals(exp, cframe, env, globals);
                if (solutions != KStream.theEmptyStream)
                {
                    object[] arguments = new object[] { exp, iseg, startFrame, env, globals };
                    return solutions.interleave((Forzable)new GenericPromise((DelayedCallInterface)this, 3, arguments));
                }
                exp = exp.cdr;
                segment.setEnd(exp);
            }
            return FlatmapGoals(exp, cframe, env, globals);
        }

        /// <summary>
        /// The first element must match EvaluateGoalFunctor. Each frame it yields is then
        /// flatmapped through a GenericInternalFunction under selector 2, which holds the remaining
        /// elements, env and globals.
        /// </summary>
        public Flowable FlatmapGoals(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp == Compound.nil)
            {
                return KStream.theEmptyStream;
            }
            Flowable firstSolutions = EvaluateGoalFunctor(exp.car, cframe, env, globals);
            object[] arguments = new object[] { exp.cdr, env, globals };
            return firstSolutions.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 2, arguments));
        }

        /// <summary>
        /// Its parameters are the rest of the list, a frame, env and globals, the same values
        /// FlatmapGoals packs plus a frame. It binds z182313 to the whole list as a segment.
        /// </summary>
        public Flowable EvaluateGoalList(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindGoalSegment(exp, exp, cframe, env, globals);
        }

        public Flowable BindGoalSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe.addBinding(new Binding(SymbolCatalog.z182313, new SegmentAtom(exp, (Compound)Compound.nil)));
        }

        /// <summary>
        /// Accepts only a compound with functor z182439 whose argument list is empty. EndOfGoalList
        /// then returns the frame unchanged.
        /// </summary>
        public Flowable EvaluateGoalFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolCatalog.z182439)) != null)
            {
                return EndOfGoalList(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        public Flowable EndOfGoalList(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp == Compound.nil)
            {
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        public Flowable AssertRule(Environment env, Globals globals)
        {
            // Calls z182425 with four arguments: the m82408 value, m82426 applied to the result of
            // z182367, the z182427 value, and m82378(m82428, DotSeparator, a second z182367
            // result). Assigning that first z182367 result to m82410 happens as a side effect
            // while the arguments are built.
            env.lookupVariable(SymbolCatalog.z182425).apply(env.lookupVariable(SymbolCatalog.m82408).crossCons(env.lookupVariable(SymbolCatalog.m82426).apply(env.setVariable(SymbolCatalog.m82410, env.lookupVariable(SymbolCatalog.z182367).apply((Compound)Compound.nil, (Flowable)null, globals)).crossCons((Flowable)Compound.nil), (Flowable)null, globals).crossCons(env.lookupVariable(SymbolCatalog.z182427).crossCons(env.lookupVariable(SymbolCatalog.m82378).apply(env.lookupVariable(SymbolCatalog.m82428).crossCons(((Sexp)KnownSymbols.DotSeparator).crossCons(env.lookupVariable(SymbolCatalog.z182367).apply((Compound)Compound.nil, (Flowable)null, globals).crossCons((Flowable)Compound.nil))), (Flowable)null, globals).crossCons((Flowable)Compound.nil)))), (Flowable)null, globals).forceAllSolutions();
            env.setVariable(SymbolCatalog.z182411, env.lookupVariable(SymbolCatalog.z182429)).forceAllSolutions();
            // z182413 holds the ResultKey result for a third z182367 call. It is forced here
            // because the return statement reads it.
            env.setVariable(SymbolCatalog.z182413, env.lookupVariable(SymbolCatalog.ResultKey).apply(env.lookupVariable(SymbolCatalog.z182367).apply((Compound)Compound.nil, (Flowable)null, globals).crossCons((Flowable)Compound.nil), (Flowable)null, globals)).forceAllSolutions();
            // The list z182413 ++ (m82414) is used twice: as the whole argument list of z182431,
            // and spread after m82408, the z182431 result and z182411 as the tail of m82430's
            // arguments.
            return env.lookupVariable(SymbolCatalog.m82430).apply(env.lookupVariable(SymbolCatalog.m82408).crossCons(env.lookupVariable(SymbolCatalog.z182431).apply(env.lookupVariable(SymbolCatalog.z182413).crossAppend(env.lookupVariable(SymbolCatalog.m82414).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons(env.lookupVariable(SymbolCatalog.z182411).crossCons(env.lookupVariable(SymbolCatalog.z182413).crossAppend(env.lookupVariable(SymbolCatalog.m82414).crossCons((Flowable)Compound.nil))))), (Flowable)null, globals);
        }

        /// <summary>
        /// Matches the head of m82416 as a two-argument z182423 form. It then stores
        /// ResultKey(m82350(m82374)) in z182363, which EvaluateQuery later matches against the
        /// functor m82350.
        /// </summary>
        public Flowable ApplyRuleBody(Environment env, Globals globals)
        {
            Sexp rule = env.lookupVariable(SymbolCatalog.m82416).getHead();
            Flowable solutions = MatchRuleHead(rule, PairFrame.nil, env, globals);
            if (solutions != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)(object)solutions.getHead());
                return env.setVariable(SymbolCatalog.z182363, env.lookupVariable(SymbolCatalog.ResultKey).apply(env.lookupVariable(SymbolCatalog.m82350).apply(env.lookupVariable(SymbolCatalog.m82374).crossCons((Flowable)Compound.nil), (Flowable)null, globals).crossCons((Flowable)Compound.nil), (Flowable)null, globals));
            }
            // Returns Compound.nil on no match, and z182363 is left unchanged.
            return Compound.nil;
        }

        public Flowable MatchRuleHead(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolCatalog.z182423)) != null)
            {
                return BindRuleHead(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Requires exactly two arguments. The first is bound to m82374 and the second to m82420.
        /// </summary>
        public Flowable BindRuleHead(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.Length() != 2)
            {
                return KStream.theEmptyStream;
            }
            cframe = cframe.addBinding(new Binding(SymbolCatalog.m82374, exp.car));
            exp = exp.cdr;
            cframe = cframe.addBinding(new Binding(SymbolCatalog.m82420, exp.car));
            return cframe;
        }
    }
}
