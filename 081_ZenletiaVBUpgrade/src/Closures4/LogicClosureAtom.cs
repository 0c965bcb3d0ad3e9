/*
 * Implements four closure bodies for the Kablok runtime, chosen by closureid when apply is called,
 * that work over streams of frames. Each body first builds a frame from PairFrame.nil that binds
 * ScopeSymbols.m161090 to a SegmentAtom over the argument list. It then adjoins that frame onto
 * the closure's environment and runs a step that looks up and applies functions stored under
 * ScopeSymbols names. When the caller passes ScopeSymbols.m160996 as exp, the step runs over every
 * frame through GenericInternalFunction or GenericPromise objects that carry a label and a state
 * array and come back through call; otherwise only the head frame is used. The state array built
 * for each label must match what call casts it to.
 */
using System;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;

namespace Zenletia.VBUpgrade.Closures4
{
    /// <summary>
    /// Serializable closure atom whose behaviour is picked by closureid; getcopy rebuilds it with
    /// the same id over another environment.
    /// </summary>
    [Serializable]
    public class LogicClosureAtom : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {

        /// <summary>
        /// Entry for closureid 3: starts the clause search from an empty frame, with both the
        /// remaining list and the segment start set to the whole argument list.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SolveClauses(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            return
            SolveSegments(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Walks exp one cell at a time, widening a segment that starts at iseg, and stops at the
        /// first position where BindLastClause yields frames. Example with args (a b c): (a b c)
        /// and (b c) still have a tail, so they give the empty stream and the segment end moves to
        /// (b c) and then (c). At (c) the frame binds m161090 to the segment from (a b c) to (c)
        /// and binds z1161113 to c. The remaining positions are deferred behind a label 5 promise
        /// rather than computed now.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SolveSegments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Kept so that the deferred call resumes from the frame without this call's m161090
            // binding and adds a fresh SegmentAtom of its own.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame oldframe = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable solution = null;

            // The segment starts at iseg and ends at the current position exp; setEnd below moves
            // the end as exp advances.
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segmentv = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);

            // The binding is added once before the loop; later iterations only call setEnd on this
            // same SegmentAtom object.
            cframe = cframe.addBinding(new Binding(ScopeSymbols.m161090, segmentv));
            while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                // Any non-empty result ends the loop; interleave merges it with the lazily
                // evaluated rest, which call label 5 computes as SolveSegments on exp.cdr with the
                // original iseg and oldframe.
                if ((((solution = BindLastClause(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))
                    return solution.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 5, new object[] { exp, iseg, oldframe, env, globals }));

                // No frame at this position, so advance one cell and keep the segment end in step
                // with the new position.
                exp = exp.cdr;

                segmentv.setEnd(exp);
            }
            // Reached when exp is Compound.nil, either from an empty argument list or after every
            // cell failed; BindLastClause then gives the empty stream.
            return
            BindLastClause(exp, cframe, env, globals);
        }

        /// <summary>
        /// Succeeds only on a one-element list: for (c) it returns cframe extended with z1161113
        /// bound to c, while for nil or (b c) it returns KStream.theEmptyStream. The extended frame
        /// is itself returned as the stream, and apply later reads it back with getHead() as a
        /// Frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindLastClause(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The negated test is true exactly when exp is non-nil and exp.cdr is nil.
            if (!(((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (!((exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))))
            {
                cframe = cframe.addBinding(new Binding(ScopeSymbols.z1161113, exp.car));

                return
                cframe;
            }
            else
                return
                Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Body for closureid 3, run in an environment that already holds m161090 and z1161113 from
        /// a clause frame. It first defines m161112 as the result of applying the function under
        /// m160986 to the segment in m161090, forcing every solution so that the variable holds a
        /// finished value. It then applies m160984 to m161112 and passes each result through
        /// ReduceCondition by label 4.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProveNegation(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            ((env.defineVariable(ScopeSymbols.m161112, env.lookupVariable(ScopeSymbols.m160986).apply(env.lookupVariable(ScopeSymbols.m161090).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals))) as Sexp).forceAllSolutions();
            // If the reduced head is Globals.FALSE the result is Globals.TRUE; otherwise the
            // function under z1161015 is applied to an argument list built from the segment
            // followed by z1161113.
            return
            env.lookupVariable(ScopeSymbols.m160984).apply(env.lookupVariable(ScopeSymbols.m161112).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 4, new object[] { env, globals })).getHead() == (global::System.Object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.TRUE : env.lookupVariable(ScopeSymbols.z1161015).apply(env.lookupVariable(ScopeSymbols.m161090).crossAppend(env.lookupVariable(ScopeSymbols.z1161113).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)
            ;
        }

        /// <summary>
        /// Maps one result of m160984 to a constant. A symbolic value cannot be reduced and throws
        /// UnknownErrorException; any value other than Globals.FALSE is returned as it is.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceCondition(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (arg.symbolicP())
            {
                throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
            }
            else
            {
                if (!((arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)))
                {
                    return
                    arg;
                }
                else
                {
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable condition;
                    // For Globals.FALSE, z1161053 is applied to z1161113 and m161112, and the
                    // outcome is inverted: a non-FALSE head gives FALSE and a FALSE head gives
                    // TRUE.
                    if ((env.lookupVariable(ScopeSymbols.z1161053).apply(env.lookupVariable(ScopeSymbols.z1161113).crossCons(env.lookupVariable(ScopeSymbols.m161112).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).getHead() != (global::System.Object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
                        condition = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
                    else
                        condition = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
                    // The constant condition, TRUE or FALSE, is handed on to ReduceConditionStrict
                    // through call label 3.
                    return condition.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, new object[] { env, globals }));
                }
            }
        }

        /// <summary>
        /// Applies the same symbolic check as ReduceCondition but makes no further call: a
        /// non-symbolic arg comes back unchanged, and Globals.FALSE comes back as Globals.FALSE.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceConditionStrict(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (arg.symbolicP())
            {
                throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
            }
            else
            {
                if (!((arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)))
                    return arg;
                else
                    return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
            }
        }

        /// <summary>
        /// Entry for closureid 2; like SolveClauses it starts from an empty frame with the whole
        /// argument list.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable StartSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            return
            AddSegmentBinding(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Binds m161090 to a SegmentAtom that runs from exp to Compound.nil, so for args (a b c)
        /// the segment spans the whole list; the single extended frame is the returned stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddSegmentBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return
            cframe = cframe.addBinding(new Binding(ScopeSymbols.m161090, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }

        /// <summary>
        /// Body for closureid 2: replaces m161070 with the function under m161104 applied to an
        /// argument list built from the current m161070 and the segment. Each call reads m161070
        /// before it sets it, so the new value depends on the old one; the result of setVariable is
        /// returned as the stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AccumulateResults(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return
            env.setVariable(ScopeSymbols.m161070, env.lookupVariable(ScopeSymbols.m161104).apply(env.lookupVariable(ScopeSymbols.m161070).crossCons(env.lookupVariable(ScopeSymbols.m161090).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals));
        }

        /// <summary>
        /// Entry for closureid 1, again starting from the empty frame with the whole argument list.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable StartCollect(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            return
            CollectSegment(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Builds the same binding as AddSegmentBinding: m161090 is bound to the segment from exp
        /// to the end of the list.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CollectSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return
            cframe = cframe.addBinding(new Binding(ScopeSymbols.m161090, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }

        /// <summary>
        /// Body for closureid 1. It defines z1161095 as m160986 applied to the segment, forcing all
        /// solutions, then tests m160984 on m160980 to decide whether to extend z1161095. Whichever
        /// branch runs, the current value of z1161095 is returned.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExtendUntilMatch(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            ((env.defineVariable(ScopeSymbols.z1161095, env.lookupVariable(ScopeSymbols.m160986).apply(env.lookupVariable(ScopeSymbols.m161090).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals))) as Sexp).forceAllSolutions();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable condition;
            // The test is inverted into condition. A FALSE head gives TRUE, which sets z1161095 to
            // z1161071 applied to its old value followed by the result of applying the function
            // from MUtils.the_sexecuting for m161002 and m160980 to the segment. A non-FALSE head
            // gives FALSE and leaves z1161095 as defined. The chosen branch is forced before
            // z1161095 is read back.
            if (env.lookupVariable(ScopeSymbols.m160984).apply(env.lookupVariable(ScopeSymbols.m160980).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead() != (global::System.Object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
                condition = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
            else
                condition = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
            (condition.getHead() == (global::System.Object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.TRUE : env.setVariable(ScopeSymbols.z1161095, env.lookupVariable(ScopeSymbols.z1161071).apply(env.lookupVariable(ScopeSymbols.z1161095).crossAppend(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(ScopeSymbols.m161002, env.lookupVariable(ScopeSymbols.m160980)).apply(env.lookupVariable(ScopeSymbols.m161090).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals))).forceAllSolutions();

            // Read back after the forced update, so the extended value is returned when the
            // condition held.
            return
            env.lookupVariable(ScopeSymbols.z1161095);
        }

        /// <summary>
        /// Entry for closureid 0, starting from the empty frame with the whole argument list.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable StartExtend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            return
            ExtendSegment(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Binds m161090 exactly as AddSegmentBinding and CollectSegment do.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExtendSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return
            cframe = cframe.addBinding(new Binding(ScopeSymbols.m161090, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }

        /// <summary>
        /// Body for closureid 0. Like ExtendUntilMatch it first defines z1161095 from m160986
        /// applied to the segment, but it replaces that value rather than extending it. condition
        /// is TRUE only when m160984 gives a non-FALSE head for z1161095 and a FALSE head for
        /// m160980; every other combination gives FALSE.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckEmptyMatch(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            ((env.defineVariable(ScopeSymbols.z1161095, env.lookupVariable(ScopeSymbols.m160986).apply(env.lookupVariable(ScopeSymbols.m161090).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals))) as Sexp).forceAllSolutions();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable condition;
            // Checked first: if m160984 on z1161095 gives FALSE, the m160980 test is skipped and
            // condition is FALSE.
            if (env.lookupVariable(ScopeSymbols.m160984).apply(env.lookupVariable(ScopeSymbols.z1161095).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead() != (global::System.Object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
            {
                if (env.lookupVariable(ScopeSymbols.m160984).apply(env.lookupVariable(ScopeSymbols.m160980).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead() != (global::System.Object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
                    condition = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
                else
                    condition = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
            }
            else
                condition = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
            (condition.getHead() == (global::System.Object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE
                  ? Zenletia.Kablok.Runtime.evaluator.Globals.TRUE
                  : env.setVariable(ScopeSymbols.z1161095, Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(ScopeSymbols.z1160997, env.lookupVariable(ScopeSymbols.m160980)).apply(env.lookupVariable(ScopeSymbols.m161090).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals))).forceAllSolutions();

            // With condition TRUE, the forced branch above has set z1161095 to the function from
            // MUtils.the_sexecuting for z1160997 and m160980 applied to the segment; with FALSE,
            // the value from m160986 stands.
            return
            env.lookupVariable(ScopeSymbols.z1161095);
        }

        /// <summary>
        /// Resumes deferred work that was created with a label and a state array, so the label and
        /// the state layout must match the object that created them. Labels 6, 2, 1 and 0 come from
        /// apply and hold only globals in state[0]; 4 and 3 come from ProveNegation and
        /// ReduceCondition with env and globals; 5 comes from SolveSegments with its five arguments
        /// in parameter order.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable
         call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable solution = null;
            switch (label)
            {
                // arg's head is the next frame from the Start stream. As with labels 2, 1 and 0,
                // it is adjoined onto the closure's own env, stored in the static
                // InternalFunction.addjoinresult and passed straight to the body.
                case 6: Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(arg.getHead() as Zenletia.Kablok.Runtime.evaluator.environments.Frame); solution = ProveNegation(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]); break;
                // Continues the clause search at the cell after the one that matched, with the
                // original segment start and the frame from before that search added its segment
                // binding.
                case 5: solution = SolveSegments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]); break;
                // arg here is one result of applying m160984 in ProveNegation.
                case 4: solution = ReduceCondition(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0], (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]); break;
                // arg here is the TRUE or FALSE constant chosen in ReduceCondition.
                case 3: solution = ReduceConditionStrict(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0], (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]); break;
                case 2: Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(arg.getHead() as Zenletia.Kablok.Runtime.evaluator.environments.Frame); solution = AccumulateResults(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]); break;
                case 1: Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(arg.getHead() as Zenletia.Kablok.Runtime.evaluator.environments.Frame); solution = ExtendUntilMatch(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]); break;
                case 0: Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(arg.getHead() as Zenletia.Kablok.Runtime.evaluator.environments.Frame); solution = CheckEmptyMatch(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]); break;
                // An unknown label leaves solution null, and null is returned.
                default:
                    break;
            }
            return
            solution;
        }

        /// <summary>
        /// Selects which Start method and body apply runs; getcopy carries it over to the new atom.
        /// </summary>
        public int closureid = 0;

        /// <summary>
        /// Stores cid and passes env to the base ClosureAtom, whose env member apply and call
        /// adjoin frames onto.
        /// </summary>
        public LogicClosureAtom(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
            : base(env)
        {
            closureid = cid;
        }

        /// <summary>
        /// Runs the Start method for closureid over args, then the matching body. exp decides how
        /// many frames are used: when it is ScopeSymbols.m160996, flatmap sends every frame through
        /// call with the body's label. For any other value only getHead() of the stream is
        /// adjoined, and the body runs once, directly.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable solution = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable recursive_call = null;
            // The ids map as follows: 3 to SolveClauses then ProveNegation, 2 to StartSegment then
            // AccumulateResults, 1 to StartCollect then ExtendUntilMatch, and 0 to StartExtend
            // then CheckEmptyMatch.
            switch (closureid)
            {
                case 3:
                    recursive_call = SolveClauses(args, env, globals);

                    if (((recursive_call != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))
                    {
                        if (!((exp == ScopeSymbols.m160996)))
                        {
                            return
                            ProveNegation(env.adjoin(recursive_call.getHead() as Zenletia.Kablok.Runtime.evaluator.environments.Frame), globals);
                        }
                        else
                        {
                            return
                            recursive_call.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 6, new object[] { globals }));
                        }
                    }
                    // Only an empty Start stream falls through to the checks below the switch.
                    break;
                case 2:
                    recursive_call = StartSegment(args, env, globals);

                    if (((recursive_call != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))
                    {
                        if (!((exp == ScopeSymbols.m160996)))
                        {
                            return
                            AccumulateResults(env.adjoin(recursive_call.getHead() as Zenletia.Kablok.Runtime.evaluator.environments.Frame), globals);
                        }
                        else
                        {
                            return
                            recursive_call.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, new object[] { globals }));
                        }
                    }
                    break;
                case 1:
                    recursive_call = StartCollect(args, env, globals);

                    if (((recursive_call != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))
                    {
                        if (!((exp == ScopeSymbols.m160996)))
                        {
                            return
                            ExtendUntilMatch(env.adjoin(recursive_call.getHead() as Zenletia.Kablok.Runtime.evaluator.environments.Frame), globals);
                        }
                        else
                        {
                            return
                            recursive_call.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object[] { globals }));
                        }
                    }
                    break;
                case 0:
                    recursive_call = StartExtend(args, env, globals);

                    if (((recursive_call != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))
                    {
                        if (!((exp == ScopeSymbols.m160996)))
                        {
                            return
                            CheckEmptyMatch(env.adjoin(recursive_call.getHead() as Zenletia.Kablok.Runtime.evaluator.environments.Frame), globals);
                        }
                        else
                        {
                            return
                            recursive_call.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[] { globals }));
                        }
                    }
                    break;
                // For an id outside 0 to 3, recursive_call stays null, so the empty-stream check
                // below does not match.
                default:
                    break;
            }
            // With no frames, the result depends on exp: m160996 gives the empty stream, a
            // SymbolAtom exp is handed back unchanged, and any other exp throws
            // OutOfTheLanguageException.
            if (((recursive_call == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))
            {
                if (((exp == ScopeSymbols.m160996)))
                {
                    return
                    Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else
                {
                    if (((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)))
                    {
                        return
                        exp;
                    }
                    else
                    {
                        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                    }
                }
            }

            // Reached only when recursive_call is null, that is for an unknown closureid, and
            // solution has not been assigned.
            return
                solution;
        }

        /// <summary>
        /// Builds a fresh atom with the same closureid over the given environment, passing null for
        /// globals.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
        {

            return
            new Zenletia.VBUpgrade.Closures4.LogicClosureAtom(closureid, env, null);
        }

    }
}
