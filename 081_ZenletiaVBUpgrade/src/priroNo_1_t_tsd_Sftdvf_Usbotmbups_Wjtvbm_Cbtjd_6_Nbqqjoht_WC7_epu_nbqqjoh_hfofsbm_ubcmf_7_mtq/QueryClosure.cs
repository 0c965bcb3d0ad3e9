/*
 * Implements a closure whose apply method checks one argument expression against fixed shapes and
 * then builds a result by applying procedures looked up in the environment. closureid picks the
 * path. A matcher returns either a Frame of bindings or KStream.theEmptyStream, and callers test
 * for a match by comparing against that singleton by reference. Matches with more than one step
 * are chained through flatmap with GenericInternalFunction objects, and their integer labels come
 * back into call, which runs the binder for that label. Each of the four evaluate methods tries
 * two shapes in turn and returns Compound.nil when neither fits. Some paths build one-element
 * lists once and keep them in static CachedConstants fields.
 */
using System;
using System.Windows.Forms;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_7_mtq
{
    /// <summary>
    /// Each instance is made with a closureid that fixes which of the four paths apply runs, and
    /// getcopy keeps that id when it rebinds the closure to another environment.
    /// </summary>
    [Serializable()]
    public class QueryClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// Binds the argument list for closureid 3, and only a list of exactly one element is
        /// accepted. For args (A) it returns a new frame {m231898 = A}, which EvaluateQuery later
        /// reads back. For () or (A B) it returns theEmptyStream, which apply treats as a failed
        /// match and handles through its fallback on exp.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleOperand(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe;
            // Starting from the empty PairFrame means the returned frame holds the m231898 binding
            // alone.
            cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // The negated test is true only when exp is not nil and its cdr is nil, which means
            // exactly one element.
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Keywords.m231898, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                // The frame itself is returned as the Flowable result, and apply takes its head
                // before adjoining it.
                return cframe;
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Reached from apply for closureid 3 after m231898 has been adjoined to the environment;
        /// it passes straight through to EvaluateQuery.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateQueryEntry(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return EvaluateQuery(env, globals);
        }
        /// <summary>
        /// Reads the argument bound under m231898 and tries two shapes in turn. The first is a
        /// m231902 compound with exactly two operands, checked by MatchPairClause. The second is a
        /// m231914 compound whose first operand is such a pair and which has exactly one more
        /// operand, checked by MatchClauseBody. The first shape that yields a frame is used: its
        /// bindings are adjoined to env and the result is built from procedures looked up in that
        /// extended environment.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateQuery(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // getHead takes the first value of the m231898 binding that apply placed in env, so
            // this method needs that binding to be present.
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(Keywords.m231898).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe;
            // The same local cframe is passed to both match attempts, and it is still
            // PairFrame.nil for both because the callees only reassign their own parameter.
            cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // This is a reference comparison with the theEmptyStream singleton, so any other
            // stream, a frame included, counts as a match.
            if ((result = MatchPairClause(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                // Only the head of the result stream is adjoined. For MatchPairClause that head is
                // the frame holding z1231865 and z1231899.
                env = env.adjoin(result.getHead());
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable cons;
                // The procedure for the final call and its sub-results are fetched or computed
                // here, before the return expression, in the order written.
                cons = env.lookupVariable(Keywords.m232010);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable cons2;
                // cons2 applies the m231902 procedure to the two matched operands in order,
                // z1231865 then z1231899. Every apply call in this file passes null as its second
                // argument.
                cons2 = env.lookupVariable(Keywords.m231902).apply(env.lookupVariable(Keywords.z1231865).crossCons(env.lookupVariable(Keywords.z1231899).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable cons3;
                cons3 = env.lookupVariable(Keywords.z1231903);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable cons4;
                // cons4 applies m231904 to a one-element list that holds only the first operand,
                // z1231865.
                cons4 = env.lookupVariable(Keywords.m231904).apply(env.lookupVariable(Keywords.z1231865).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable cons5;
                cons5 = env.lookupVariable(Keywords.z1231905);
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound cons6;
                // The one-element list whose car is CachedConstants.z1232011 is built on first use
                // and kept in the static field m232012, so later calls from any QueryClosure
                // instance reuse the same Compound.
                if (CachedConstants.m232012 != null)
                {
                    cons6 = CachedConstants.m232012;
                }
                else
                {
                    cons6 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CachedConstants.z1232011, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                    CachedConstants.m232012 = cons6;
                }
                // Builds a six-element argument list for the m232010 procedure. The elements are:
                // cons2; cons3 applied to (cons4, cons5 applied to the cached list); the z1232013
                // value; m232014 applied to a new m231902 application on the two operands; a
                // literal Compound.nil element; and the z1232015 value. The m231902 application is
                // computed again here instead of reusing cons2, so its procedure runs twice on
                // this path.
                return cons.apply(cons2.crossCons(cons3.apply(cons4.crossCons(cons5.apply(cons6, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(Keywords.z1232013).crossCons(env.lookupVariable(Keywords.m232014).apply(env.lookupVariable(Keywords.m231902).apply(env.lookupVariable(Keywords.z1231865).crossCons(env.lookupVariable(Keywords.z1231899).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).crossCons(env.lookupVariable(Keywords.z1232015).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            }
            // This second shape is tried only when the pair shape fails. Its flatmap
            // continuations, labels 5 and 6, add m231972 and z1231935 to the frame.
            if ((result = MatchClauseBody(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                // The head frame from this shape holds z1231865, z1231899, m231972 (the whole
                // first operand) and z1231935 (the trailing operand).
                env = env.adjoin(result.getHead());
                // z1232025 receives five values: the cached constant z1232011 itself (not the
                // one-element list), z1231865, m231972, z1231935 and z1232015. No frame built here
                // binds z1232015, so it is resolved from the rest of env.
                return env.lookupVariable(Keywords.z1232025).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CachedConstants.z1232011).crossCons(env.lookupVariable(Keywords.z1231865).crossCons(env.lookupVariable(Keywords.m231972).crossCons(env.lookupVariable(Keywords.z1231935).crossCons(env.lookupVariable(Keywords.z1232015).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            }
            // The argument fits neither shape. Callers receive Compound.nil, not theEmptyStream,
            // so apply's fallback block does not run in this case.
            return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
        }
        /// <summary>
        /// A non-null result from wfeFunctorCheckExpression with m231914 is treated as a match and
        /// cast to Compound. Its cdr, the list of operands, goes to ExpandClauses, and a null
        /// result gives theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchClauseBody(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // exp is overwritten with the value the helper returned, so the cast below works on
            // that value rather than on the original argument.
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Keywords.m231914)) != null)
            {
                return ExpandClauses(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Needs at least one operand. ProcessFirstClause matches the first operand as a
        /// two-operand m231902 clause, and flatmap passes each frame it yields to label 6
        /// (BindSingleElement) together with the remaining operands. Example: operands ((m231902 P
        /// Q) R) yield z1231865=P, z1231899=Q, m231972=(m231902 P Q) and z1231935=R, while
        /// ((m231902 P Q)) or ((m231902 P Q) R S) yield no frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandClauses(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                // The GenericInternalFunction carries exp.cdr, env and globals, and call reads
                // them back by position from state[0], state[1] and state[2]. Label 6 in call must
                // stay paired with BindSingleElement.
                return ProcessFirstClause(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 6, exp.cdr, env, globals));
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Continuation for label 6. cframe is the frame flowing through flatmap, and exp is the
        /// operand list left after the first clause. It succeeds only when exactly one operand
        /// remains, adding z1231935 bound to that operand; otherwise it returns theEmptyStream and
        /// the frame is dropped.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleElement(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Keywords.z1231935, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return cframe;
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Matches the clause with MatchHeadClause. For each frame produced, label 5
        /// (BindRawExpression) runs with this same clause, so the frame also records the whole
        /// clause under m231972 after its two operands are bound.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessFirstClause(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable wstream;
            wstream = MatchHeadClause(exp, cframe, env, globals);
            return wstream.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 5, exp, env, globals));
        }
        /// <summary>
        /// Continuation for label 5. It cannot fail and only adds m231972 bound to the clause
        /// expression carried in state.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRawExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Keywords.m231972, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp));
            return cframe;
        }
        /// <summary>
        /// Uses the same test as MatchPairClause: the expression must have functor m231902, and its
        /// operand list then goes to BindTwoOperands.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchHeadClause(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Keywords.m231902)) != null)
            {
                return BindTwoOperands(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Length() must be exactly 2. For (P Q) it binds z1231865=P, steps to the cdr and binds
        /// z1231899=Q. For (P) or (P Q R) it returns theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTwoOperands(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Keywords.z1231865, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                // Moving exp to its cdr makes exp.car the second operand.
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Keywords.z1231899, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return cframe;
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// This is the first shape tried by EvaluateQuery: the argument itself must be a m231902
        /// compound, and its operands go to BindPairOperands.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPairClause(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Keywords.m231902)) != null)
            {
                return BindPairOperands(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Same rule as BindTwoOperands: exactly two operands, bound to z1231865 and then z1231899,
        /// and any other count gives theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPairOperands(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Keywords.z1231865, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Keywords.z1231899, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return cframe;
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Binds the argument list for closureid 2, with the same one-element rule as
        /// BindSingleOperand. args (A) give {m231898 = A}, and any other length gives
        /// theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRootFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe;
            cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Keywords.m231898, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return cframe;
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Entry for closureid 2, called once m231898 is in env; it passes straight through to
        /// EvaluateIfClause.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateConditional(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return EvaluateIfClause(env, globals);
        }
        /// <summary>
        /// First matches the argument as a two-operand m231902 compound. If that fails, it matches
        /// a m231914 compound whose first operand is such a pair and which has exactly one more
        /// operand. In both cases m231972 is bound to the whole argument, because ProcessHeadClause
        /// and ProcessAlternatives receive exp without splitting it. The branch taken then depends
        /// on the m231984 value, which no matcher here binds.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateIfClause(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(Keywords.m231898).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe;
            // Both attempts start from this empty frame, so the second one never sees bindings
            // from a failed first attempt.
            cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if ((result = ProcessHeadClause(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                env = env.adjoin(result.getHead());
                // If the head of m231984 is the Globals.FALSE object (compared by reference),
                // z1231977 is applied to (m231978, the whole argument). Any other value runs
                // ForceFallbackAlternatives, which reads only z1231865.
                return env.lookupVariable(Keywords.m231984).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? env.lookupVariable(Keywords.z1231977).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CachedConstants.m231978).crossCons(env.lookupVariable(Keywords.m231972).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals) : ForceFallbackAlternatives(env, globals);
            }
            // Reached only if the pair shape failed. The frame from this shape also carries
            // z1231935, added by BindSingleTerm.
            if ((result = ProcessAlternatives(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                env = env.adjoin(result.getHead());
                // Uses the same m231984 test as the first branch, but a value other than FALSE
                // runs ResumeAlternatives. That method also reads z1231935, which only this shape
                // binds.
                return env.lookupVariable(Keywords.m231984).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? env.lookupVariable(Keywords.z1231977).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CachedConstants.m231978).crossCons(env.lookupVariable(Keywords.m231972).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals) : ResumeAlternatives(env, globals);
            }
            // Neither shape matched, so Compound.nil is returned.
            return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
        }
        /// <summary>
        /// First applies m231980 with an empty argument list and forces all solutions of the
        /// result, then discards them. This runs before any other lookup, so whatever effects it
        /// has come before the final call. The result is z1231981 applied to three values: z1231905
        /// applied to the cached list of z1231995, m231904 applied to z1231865, and m231904 applied
        /// to z1231935.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResumeAlternatives(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // forceAllSolutions is called only for its effect, and its return value is not kept.
            env.lookupVariable(Keywords.m231980).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).forceAllSolutions();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable cons;
            cons = env.lookupVariable(Keywords.z1231981);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable cons2;
            cons2 = env.lookupVariable(Keywords.z1231905);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound cons3;
            // A lazy cache like the one in EvaluateQuery, but kept in its own static field m231996
            // and built from z1231995.
            if (CachedConstants.m231996 != null)
            {
                cons3 = CachedConstants.m231996;
            }
            else
            {
                cons3 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CachedConstants.z1231995, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                CachedConstants.m231996 = cons3;
            }
            // The argument order is fixed: the constant application first, then the value from the
            // first operand, then the value from the trailing operand.
            return cons.apply(cons2.apply(cons3, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(Keywords.m231904).apply(env.lookupVariable(Keywords.z1231865).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(Keywords.m231904).apply(env.lookupVariable(Keywords.z1231935).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
        }
        /// <summary>
        /// Continuation label 4 receives the same exp passed in here, which is the whole m231914
        /// compound. So BindRawValue stores the outer expression, whereas in the query path
        /// ProcessFirstClause stores only the inner clause.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessAlternatives(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable wstream;
            wstream = MatchAlternativeClause(exp, cframe, env, globals);
            return wstream.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 4, exp, env, globals));
        }
        /// <summary>
        /// Continuation for label 4. It always succeeds, adding m231972 bound to the expression
        /// carried in state.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRawValue(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Keywords.m231972, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp));
            return cframe;
        }
        /// <summary>
        /// Requires the m231914 functor, and the operand list goes to ExpandAlternatives.
        /// Reassigning exp here does not change the caller's exp, which is why label 4 still sees
        /// the outer expression.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAlternativeClause(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Keywords.m231914)) != null)
            {
                return ExpandAlternatives(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// MatchTermClause matches the first operand as a two-operand m231902 compound. Label 3
        /// (BindSingleTerm) then requires exactly one remaining operand and binds it to z1231935.
        /// An empty operand list gives theEmptyStream before any matching.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandAlternatives(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                return MatchTermClause(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, exp.cdr, env, globals));
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Continuation for label 3, with the same one-remaining-operand rule as BindSingleElement.
        /// Rest (R) adds z1231935=R, and a rest of () or (R S) drops the frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleTerm(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Keywords.z1231935, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return cframe;
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Checks for the m231902 functor and passes the operands to BindTermOperands.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTermClause(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Keywords.m231902)) != null)
            {
                return BindTermOperands(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Exactly two operands, bound in order to z1231865 and z1231899. Example: (P Q) gives
        /// z1231865=P and z1231899=Q, and any other count yields theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTermOperands(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Keywords.z1231865, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Keywords.z1231899, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return cframe;
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Like ResumeAlternatives, it first applies m231980 with no arguments and forces all its
        /// solutions. It then applies z1231981 to only two values: z1231905 applied to the cached
        /// list of m231982 (kept in z1231983), and m231904 applied to z1231865. It reads no
        /// z1231935 binding, which matches its use after the plain pair shape, where none exists.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ForceFallbackAlternatives(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            env.lookupVariable(Keywords.m231980).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).forceAllSolutions();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable cons;
            cons = env.lookupVariable(Keywords.z1231981);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable cons2;
            cons2 = env.lookupVariable(Keywords.z1231905);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound cons3;
            // A separate lazy cache: the first call stores the list in the static field z1231983,
            // and later calls reuse it.
            if (CachedConstants.z1231983 != null)
            {
                cons3 = CachedConstants.z1231983;
            }
            else
            {
                cons3 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CachedConstants.m231982, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                CachedConstants.z1231983 = cons3;
            }
            return cons.apply(cons2.apply(cons3, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(Keywords.m231904).apply(env.lookupVariable(Keywords.z1231865).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
        }
        /// <summary>
        /// Matches the argument as a two-operand m231902 compound. Through label 2 (BindRawFrame)
        /// it then adds m231972 bound to that same argument.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessHeadClause(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable wstream;
            wstream = MatchHeadPattern(exp, cframe, env, globals);
            return wstream.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, exp, env, globals));
        }
        /// <summary>
        /// Continuation for label 2. It adds m231972 to the incoming frame and cannot fail.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRawFrame(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Keywords.m231972, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp));
            return cframe;
        }
        /// <summary>
        /// Checks for the m231902 functor, then runs BindHeadOperands on the operands.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchHeadPattern(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Keywords.m231902)) != null)
            {
                return BindHeadOperands(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Exactly two operands. Example: (P Q) gives z1231865=P and z1231899=Q, and a list of one
        /// or three operands gives theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindHeadOperands(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Keywords.z1231865, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Keywords.z1231899, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return cframe;
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Binds the argument list for closureid 1. Only one-element lists are accepted, and the
        /// element is bound to m231898.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRootTerm(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe;
            cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Keywords.m231898, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return cframe;
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Entry for closureid 1; it passes straight through to EvaluateAssertionBody.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateAssertion(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return EvaluateAssertionBody(env, globals);
        }
        /// <summary>
        /// First tries a m231902 compound of the form (X (m231926 K)), where K is equalp to
        /// CachedConstants.m231946. Then it tries a m231914 compound whose first operand has that
        /// form and which has exactly one more operand. Neither shape binds m231972, and the second
        /// adds z1231935. Each shape builds a z1231903 application from X and a cached list, and
        /// the second wraps it in a z1231915 application.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateAssertionBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(Keywords.m231898).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe;
            cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if ((result = MatchAssertionPrefix(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                env = env.adjoin(result.getHead());
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable cons;
                cons = env.lookupVariable(Keywords.z1231903);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable cons2;
                // cons2 is m231904 applied to the single value X bound under z1231865.
                cons2 = env.lookupVariable(Keywords.m231904).apply(env.lookupVariable(Keywords.z1231865).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable cons3;
                cons3 = env.lookupVariable(Keywords.z1231905);
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound cons4;
                // The cached list holds z1231951, not the m231946 value the match compared
                // against. Both branches share the static cache m231952.
                if (CachedConstants.m231952 != null)
                {
                    cons4 = CachedConstants.m231952;
                }
                else
                {
                    cons4 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CachedConstants.z1231951, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                    CachedConstants.m231952 = cons4;
                }
                // The result is z1231903 applied to two values: m231904 applied to X, and z1231905
                // applied to the cached list.
                return cons.apply(cons2.crossCons(cons3.apply(cons4, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            }
            // Tried only after the prefix shape fails; its frame also carries z1231935.
            if ((result = MatchAssertionClause(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                env = env.adjoin(result.getHead());
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable cons5;
                cons5 = env.lookupVariable(Keywords.z1231915);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable cons6;
                cons6 = env.lookupVariable(Keywords.z1231903);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable cons7;
                cons7 = env.lookupVariable(Keywords.m231904).apply(env.lookupVariable(Keywords.z1231865).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable cons8;
                cons8 = env.lookupVariable(Keywords.z1231905);
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound cons9;
                if (CachedConstants.m231952 != null)
                {
                    cons9 = CachedConstants.m231952;
                }
                else
                {
                    cons9 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CachedConstants.z1231951, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                    CachedConstants.m231952 = cons9;
                }
                // z1231915 receives two values: the same z1231903 application as in the first
                // branch, and m231904 applied to the trailing operand z1231935.
                return cons5.apply(cons6.apply(cons7.crossCons(cons8.apply(cons9, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(Keywords.m231904).apply(env.lookupVariable(Keywords.z1231935).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            }
            // No shape matched, so Compound.nil is returned.
            return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
        }
        /// <summary>
        /// Requires the m231914 functor, and its operands go to ExpandAssertion.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAssertionClause(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Keywords.m231914)) != null)
            {
                return ExpandAssertion(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// The first operand must match MatchAssertionTerm. Label 1 (BindAssertionTerm) then
        /// requires exactly one remaining operand and binds it to z1231935.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandAssertion(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                return MatchAssertionTerm(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, exp.cdr, env, globals));
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Continuation for label 1, with the one-remaining-operand rule. Example: rest (R) adds
        /// z1231935=R, and rest () or (R S) gives theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindAssertionTerm(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Keywords.z1231935, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return cframe;
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Checks for the m231902 functor, then MatchAssertionBody walks the operands.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAssertionTerm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Keywords.m231902)) != null)
            {
                return MatchAssertionBody(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Walks the operand list by position. The first operand is bound to z1231865, and the rest
        /// must be exactly one element, which MatchAssertionValue checks. Example: (X (m231926 K))
        /// binds X and passes (m231926 K) on, (X) fails because nothing follows, and (X Y Z) fails
        /// because two elements follow.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAssertionBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                // The binding is added before the rest is checked. If the later checks fail, the
                // method returns theEmptyStream and not this frame.
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Keywords.z1231865, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // The same one-element test as elsewhere, applied to what remains after the first
            // operand.
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                return MatchAssertionValue(exp.car, cframe, env, globals);
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// The second element must be a compound with functor m231926, and its operand list is
        /// checked by MatchAssertionResult.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAssertionValue(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Keywords.m231926)) != null)
            {
                return MatchAssertionResult(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Succeeds when the operand list is exactly one element equalp to CachedConstants.m231946,
        /// and returns the frame unchanged without adding a binding. Because || short-circuits,
        /// exp.car and equalp are reached only for a non-empty list with nothing after its first
        /// element.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAssertionResult(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CachedConstants.m231946)))
            {
                return cframe;
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// First shape tried by EvaluateAssertionBody: the argument itself must be the m231902
        /// compound, and MatchAssertionArgs checks its operands.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAssertionPrefix(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Keywords.m231902)) != null)
            {
                return MatchAssertionArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// The same positional walk as MatchAssertionBody: the first operand goes to z1231865, then
        /// exactly one more element goes to MatchAssertionTail. An empty list fails before any
        /// binding is made.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAssertionArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Keywords.z1231865, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                return MatchAssertionTail(exp.car, cframe, env, globals);
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// The trailing element must have functor m231926.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAssertionTail(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Keywords.m231926)) != null)
            {
                return MatchAssertionTerminal(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// A single operand equalp to m231946 is required, and cframe passes through unchanged. On
        /// success the frame therefore holds only z1231865.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAssertionTerminal(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CachedConstants.m231946)))
            {
                return cframe;
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Binds the argument list for closureid 0, and that path leads to EvaluateNegation. Only
        /// one-element args are accepted, bound to m231898.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindAssertionRoot(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe;
            cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Keywords.m231898, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return cframe;
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Entry for closureid 0; it passes straight through to EvaluateNegationBody.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateNegation(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return EvaluateNegationBody(env, globals);
        }
        /// <summary>
        /// Has the same structure as EvaluateAssertionBody with a different constant. The trailing
        /// element must be (m231926 K) with K equalp to CachedConstants.z1231923, and the cached
        /// list built for z1231905 holds that same z1231923 value. The second shape also gives
        /// z1231915 a different second value: m231938 applied to two values, the result of z1231939
        /// applied to no arguments and the trailing operand z1231935.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateNegationBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(Keywords.m231898).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe;
            cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if ((result = MatchNegationHead(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                env = env.adjoin(result.getHead());
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable cons;
                cons = env.lookupVariable(Keywords.z1231903);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable cons2;
                // cons2 is m231904 applied to the first operand X, bound under z1231865.
                cons2 = env.lookupVariable(Keywords.m231904).apply(env.lookupVariable(Keywords.z1231865).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable cons3;
                cons3 = env.lookupVariable(Keywords.z1231905);
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound cons4;
                // Lazy cache in the static field z1231929, shared by both branches of this method.
                if (CachedConstants.z1231929 != null)
                {
                    cons4 = CachedConstants.z1231929;
                }
                else
                {
                    cons4 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CachedConstants.z1231923, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                    CachedConstants.z1231929 = cons4;
                }
                // The result is z1231903 applied to m231904 applied to X and to z1231905 applied
                // to the cached list.
                return cons.apply(cons2.crossCons(cons3.apply(cons4, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            }
            // Tried only when the plain prefix shape fails; its frame also carries z1231935.
            if ((result = MatchNegationPrefix(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                env = env.adjoin(result.getHead());
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable cons5;
                cons5 = env.lookupVariable(Keywords.z1231915);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable cons6;
                cons6 = env.lookupVariable(Keywords.z1231903);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable cons7;
                cons7 = env.lookupVariable(Keywords.m231904).apply(env.lookupVariable(Keywords.z1231865).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable cons8;
                cons8 = env.lookupVariable(Keywords.z1231905);
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound cons9;
                if (CachedConstants.z1231929 != null)
                {
                    cons9 = CachedConstants.z1231929;
                }
                else
                {
                    cons9 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CachedConstants.z1231923, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                    CachedConstants.z1231929 = cons9;
                }
                // z1231915 receives the z1231903 application and the m231938 application described
                // above. C# evaluates left to right, so the z1231903 application runs before
                // z1231939 is applied.
                return cons5.apply(cons6.apply(cons7.crossCons(cons8.apply(cons9, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(Keywords.m231938).apply(env.lookupVariable(Keywords.z1231939).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(Keywords.z1231935).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            }
            return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
        }
        /// <summary>
        /// Requires the m231914 functor, and its operands go to ExpandNegation.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNegationPrefix(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Keywords.m231914)) != null)
            {
                return ExpandNegation(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// The first operand must match MatchNegationTerm. Label 0 (BindNegationTerm) then requires
        /// exactly one remaining operand and binds it to z1231935.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandNegation(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                return MatchNegationTerm(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, exp.cdr, env, globals));
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Continuation for label 0. Exactly one operand must remain, and it is bound to z1231935;
        /// otherwise the frame is dropped.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindNegationTerm(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Keywords.z1231935, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return cframe;
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Checks for the m231902 functor, and MatchNegationArgs checks the operands.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNegationTerm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Keywords.m231902)) != null)
            {
                return MatchNegationArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Binds the first operand to z1231865 and requires exactly one more element, which
        /// MatchNegationTail checks. An empty list fails before any binding is made.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNegationArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Keywords.z1231865, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                return MatchNegationTail(exp.car, cframe, env, globals);
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// The trailing element must have functor m231926.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNegationTail(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Keywords.m231926)) != null)
            {
                return MatchNegationTerminal(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Exactly one operand equalp to z1231923 is required, and the frame is returned unchanged.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNegationTerminal(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CachedConstants.z1231923)))
            {
                return cframe;
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// First shape tried by EvaluateNegationBody: the argument must be a m231902 compound, and
        /// MatchNegationBody walks its operands.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNegationHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Keywords.m231902)) != null)
            {
                return MatchNegationBody(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// The same positional rule as MatchNegationArgs. (X (m231926 K)) binds z1231865=X and
        /// passes (m231926 K) on, and shorter or longer lists give theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNegationBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Keywords.z1231865, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                return MatchNegationValue(exp.car, cframe, env, globals);
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// The second element must have functor m231926, and MatchNegationResult then checks its
        /// operands.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNegationValue(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Keywords.m231926)) != null)
            {
                return MatchNegationResult(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Exactly one operand equalp to z1231923, checked only after the length tests because of
        /// short-circuiting. No binding is added.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNegationResult(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CachedConstants.z1231923)))
            {
                return cframe;
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Runs the continuation for a label given to a GenericInternalFunction. state is the array
        /// that object carries, and arg is the frame from the preceding stream. Each case casts
        /// state[0] to the expression or operand list, state[1] to the Environment, state[2] to
        /// Globals, and arg to the Frame being extended. This class creates only labels 0 to 6, and
        /// any other label leaves result null.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            switch (label)
            {
                case 6:
                    // Label 6 carries the operand list left after the first clause, so state[0] is
                    // cast to Compound. Labels 5, 4 and 2 carry a plain Sexp.
                    result = BindSingleElement((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                case 5:
                    result = BindRawExpression((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                case 4:
                    result = BindRawValue((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                case 3:
                    result = BindSingleTerm((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                case 2:
                    // Label 2 comes from ProcessHeadClause, where state[0] is the whole argument.
                    result = BindRawFrame((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                case 1:
                    result = BindAssertionTerm((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                case 0:
                    result = BindNegationTerm((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
            }
            return result;
        }

        /// <summary>
        /// Selects which case apply runs (3, 2, 1 or 0), and getcopy copies it unchanged.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// Only env reaches the base class and globals is not stored, so apply uses the globals it
        /// is given when called.
        /// </summary>
        public QueryClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
            : base(env)
        {
            closureid = cid;
        }

        /// <summary>
        /// Binds the argument list with the binder for closureid. If that matched, it runs the
        /// matching evaluator on env adjoined with the resulting one-binding frame; env here is the
        /// inherited member, not a parameter. If the binder returns theEmptyStream, the exp
        /// parameter decides the outcome. The Keywords.z1231887 object gives theEmptyStream, a
        /// SymbolAtom is returned as it is, and anything else raises OutOfTheLanguageException.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable eval = null;
            // With a closureid outside 0 to 3, eval stays null, the fallback block below is
            // skipped, and apply returns null.
            switch(closureid)
            {
                case 3:
                eval = BindSingleOperand(args, env, globals);
                if (eval != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    // eval.getHead() is the frame holding only m231898, which EvaluateQuery reads
                    // first.
                    result = EvaluateQueryEntry(env.adjoin(eval.getHead()), globals);
                }
                break;
                case 2:
                eval = BindRootFrame(args, env, globals);
                if (eval != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    result = EvaluateConditional(env.adjoin(eval.getHead()), globals);
                }
                break;
                case 1:
                eval = BindRootTerm(args, env, globals);
                if (eval != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    result = EvaluateAssertion(env.adjoin(eval.getHead()), globals);
                }
                break;
                case 0:
                eval = BindAssertionRoot(args, env, globals);
                if (eval != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    result = EvaluateNegation(env.adjoin(eval.getHead()), globals);
                }
                break;
            }
            // Only a binder failure reaches this block. A matched argument keeps whatever the
            // evaluator returned, including Compound.nil when no inner shape fit.
            if (eval == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                // A reference comparison with the Keywords.z1231887 object.
                if (exp == Keywords.z1231887)
                {
                    result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else
                {
                    if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
                    {
                        result = exp;
                    }
                    else
                    {
                        // exp is neither the z1231887 object nor a symbol, so the failed match is
                        // reported as an exception carrying exp.
                        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                    }

                }
            }
            return result;
        }
        /// <summary>
        /// Builds a closure with the same closureid over the given environment. Passing null for
        /// globals changes nothing, because the constructor does not store it.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
        {
            return new QueryClosure(closureid, env, null);
        }

    }
}
