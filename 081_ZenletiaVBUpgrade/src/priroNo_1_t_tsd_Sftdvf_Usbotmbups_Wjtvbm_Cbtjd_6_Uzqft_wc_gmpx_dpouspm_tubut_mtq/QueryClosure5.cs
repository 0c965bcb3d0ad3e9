/*
 * Rewrites argument lists shaped like a typename followed by case forms into segment forms, using
 * one of four match patterns chosen by closureid. Each pattern is built from functions looked up
 * in the environment. apply matches the arguments and yields frames of bindings, or the empty
 * stream when nothing matches. If a frame is found, apply either evaluates the closure body once
 * with the first frame or, when exp is CallXOperator, flatmaps the body over every frame. Matching
 * steps with several stages, and bodies run per frame, are resumed through call, using integer
 * labels and state arrays stored in GenericInternalFunction and GenericPromise objects. Before a
 * body runs, the frame is adjoined to the closure's env, and the bodies then read, define and set
 * variables in that adjoined environment in a fixed order.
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

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_gmpx_dpouspm_tubut_mtq
{
    /// <summary>
    /// Closure bodies are told apart by closureid 0 to 3, while call labels 0 to 6 are a separate
    /// numbering for resumed steps, so adding a pattern or step means keeping apply, call and the
    /// label passed to each GenericInternalFunction in agreement.
    /// </summary>
    [System.Serializable]
    public class QueryClosure5 : ClosureAtom
    {
        /// <summary>
        /// Selects the pattern in apply; a value outside 0 to 3 matches no case, leaves matches
        /// null, and apply then returns null without reaching the no-match handling.
        /// </summary>
        public int closureid = 0;

        /// <summary>
        /// globals is accepted but not stored; only the id and the environment handed to the base
        /// are kept, which is why getcopy can pass null for it.
        /// </summary>
        public QueryClosure5(int cid, Environment env, Globals globals) : base(env)
        {
            closureid = cid;
        }

        /// <summary>
        /// The shared nil viewed as a Flowable, used as the closing tail when argument lists are
        /// built with crossCons and crossAppend.
        /// </summary>
        private static Flowable NilList
        {
            get { return (Flowable)Compound.nil; }
        }

        /// <summary>
        /// The same nil typed as Compound, used as the open end of SegmentAtom ranges and as an
        /// empty argument list.
        /// </summary>
        private static Compound NilCompound
        {
            get { return (Compound)Compound.nil; }
        }

        /// <summary>
        /// Closure 3 pattern, outer level: needs at least two arguments, binds the first to
        /// TypenameParam and matches the second as a case form; each resulting frame is then
        /// extended by call label 5 with everything after the second argument. Fewer than two
        /// arguments give no frame.
        /// </summary>
        public Flowable EvaluateFirstArgument(Compound exp, Environment env, Globals globals)
        {
            Frame frame = PairFrame.nil;
            if (exp == Compound.nil)
            {
                return KStream.theEmptyStream;
            }
            frame = frame.addBinding(new Binding(VbSymbolAtoms.TypenameParam, (Flowable)exp.car));
            exp = exp.cdr;
            if (exp == Compound.nil)
            {
                return KStream.theEmptyStream;
            }
            Flowable matches = MatchFunctorThenRest(exp.car, frame, env, globals);
            return matches.flatmap(new GenericInternalFunction(this, 5, new object[] { exp.cdr, env, globals }));
        }

        /// <summary>
        /// Label 5 step: whatever follows, even nothing, always matches and is bound as
        /// UnreachableCases; both list arguments are the same, so the segment runs from there to
        /// nil.
        /// </summary>
        public Flowable EvaluateRestSegment(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return AddRestSegmentBinding(exp, exp, cframe, env, globals);
        }

        public Flowable AddRestSegmentBinding(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe.addBinding(new Binding(VbSymbolAtoms.UnreachableCases, new SegmentAtom(exp, NilCompound)));
        }

        /// <summary>
        /// A null from the functor check means the expression is not a CaseMarker form; otherwise
        /// its cdr holds the case's own arguments, e.g. (CaseMarker (DefaultMarker) s) continues
        /// with ((DefaultMarker) s).
        /// </summary>
        public Flowable MatchFunctorThenRest(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, VbSymbolAtoms.CaseMarker);
            if (exp == null)
            {
                return KStream.theEmptyStream;
            }
            return EvaluateRemainingArguments(((Compound)exp).cdr, cframe, env, globals);
        }

        /// <summary>
        /// The first case argument must be an argument-less DefaultMarker form, and label 4 then
        /// demands exactly one more element, so only (CaseMarker (DefaultMarker) s) matches,
        /// binding Stat to s.
        /// </summary>
        public Flowable EvaluateRemainingArguments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp == Compound.nil)
            {
                return KStream.theEmptyStream;
            }
            Flowable matches = MatchSingleFunctor(exp.car, cframe, env, globals);
            return matches.flatmap(new GenericInternalFunction(this, 4, new object[] { exp.cdr, env, globals }));
        }

        /// <summary>
        /// Succeeds only on a one-element list; zero or two or more elements give no frame, and the
        /// extended frame returned by addBinding serves as the single result.
        /// </summary>
        public Flowable BindSingleArgument(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                return cframe.addBinding(new Binding(VbSymbolAtoms.Stat, (Flowable)exp.car));
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Checks for the DefaultMarker functor and then requires an empty argument list, so
        /// (DefaultMarker x) is rejected.
        /// </summary>
        public Flowable MatchSingleFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, VbSymbolAtoms.DefaultMarker);
            if (exp == null)
            {
                return KStream.theEmptyStream;
            }
            return ReturnFrameIfEmpty(((Compound)exp).cdr, cframe, env, globals);
        }

        /// <summary>
        /// With nothing left, the unchanged frame is the single match; any leftover element means
        /// no match.
        /// </summary>
        public Flowable ReturnFrameIfEmpty(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp == Compound.nil)
            {
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Closure 3 body: applies ToResArrow to the one-element list holding Stat and wraps that
        /// single result with SegmentSymbol.
        /// </summary>
        public Flowable BuildQueryRelation(Environment env, Globals globals)
        {
            var statement = env.lookupVariable(VbSymbolAtoms.Stat).crossCons(NilList);
            var arrow = env.lookupVariable(VbSymbolAtoms.ToResArrow).apply(statement, null, globals);
            return env.lookupVariable(VbSymbolAtoms.SegmentSymbol).apply(arrow.crossCons(NilList), null, globals);
        }

        /// <summary>
        /// Closure 2 pattern: like closure 3's outer level, but the case form is split into
        /// conditions and a final statement, and label 2 binds all later arguments to RestCases.
        /// </summary>
        public Flowable EvaluateLeadingClause(Compound exp, Environment env, Globals globals)
        {
            Frame frame = PairFrame.nil;
            if (exp == Compound.nil)
            {
                return KStream.theEmptyStream;
            }
            frame = frame.addBinding(new Binding(VbSymbolAtoms.TypenameParam, (Flowable)exp.car));
            exp = exp.cdr;
            if (exp == Compound.nil)
            {
                return KStream.theEmptyStream;
            }
            Flowable matches = MatchFunctorCall(exp.car, frame, env, globals);
            return matches.flatmap(new GenericInternalFunction(this, 2, new object[] { exp.cdr, env, globals }));
        }

        public Flowable BindExpressionSegment(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return AddExpressionSegmentBinding(exp, exp, cframe, env, globals);
        }

        public Flowable AddExpressionSegmentBinding(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe.addBinding(new Binding(VbSymbolAtoms.RestCases, new SegmentAtom(exp, NilCompound)));
        }

        /// <summary>
        /// Strips CaseMarker and hands the case's arguments to the splitter; a second argument that
        /// is not a case form gives no frames.
        /// </summary>
        public Flowable MatchFunctorCall(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, VbSymbolAtoms.CaseMarker);
            if (exp == null)
            {
                return KStream.theEmptyStream;
            }
            return EvaluateCallArguments(((Compound)exp).cdr, cframe, env, globals);
        }

        /// <summary>
        /// Starts the splitter with its start and scan positions at the same cell, so the
        /// Conditions segment begins empty.
        /// </summary>
        public Flowable EvaluateCallArguments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return InterleaveBodyForms(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Scans for the cell where the statement is the last element. Because segment is the same
        /// object already bound in cframe, each setEnd widens the bound Conditions over the cells
        /// skipped. Example with case arguments (c1 c2 s): (c1 c2 s) and (c2 s) fail BindLastForm,
        /// then (s) binds StatementName to s with Conditions covering c1 c2.
        /// </summary>
        public Flowable InterleaveBodyForms(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame originalFrame = cframe;
            SegmentAtom segment = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(VbSymbolAtoms.Conditions, segment));
            while (exp != Compound.nil)
            {
                Flowable matches = BindLastForm(exp, cframe, env, globals);
                if (matches != KStream.theEmptyStream)
                {
                    // On a hit the frame is interleaved with a label 1 promise that resumes the
                    // scan from exp.cdr on the frame without Conditions, so further splits are
                    // produced lazily; under the last-element rule that resumption reaches nil and
                    // yields nothing more.
                    return matches.interleave(new GenericPromise(this, 1, new object[] { exp, iseg, originalFrame, env, globals }));
                }
                exp = exp.cdr;
                segment.setEnd(exp);
            }
            // Reached only once the list is exhausted, where BindLastForm of nil gives the empty
            // stream, so an empty case argument list never matches.
            return BindLastForm(exp, cframe, env, globals);
        }

        /// <summary>
        /// Binds StatementName only when exactly one element remains.
        /// </summary>
        public Flowable BindLastForm(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                return cframe.addBinding(new Binding(VbSymbolAtoms.StatementName, (Flowable)exp.car));
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Closure 2 body: the steps must stay in this order, because each one looks up variables
        /// that the previous step defined or set in the same adjoined environment, and each such
        /// result is forced with forceAllSolutions before the next lookup.
        /// </summary>
        public Flowable ExecuteQueryPlan(Environment env, Globals globals)
        {
            // CompareExp is defined as GetTypeNameCompareExp applied to the Conditions value.
            var conditions = env.lookupVariable(VbSymbolAtoms.Conditions).crossCons(NilList);
            ((Sexp)env.defineVariable(VbSymbolAtoms.CompareExp, env.lookupVariable(VbSymbolAtoms.GetTypeNameCompareExp).apply(conditions, null, globals))).forceAllSolutions();

            var compareArgs = env.lookupVariable(VbSymbolAtoms.CompareExp).crossCons(NilList);
            Flowable notNull;
            // notNull inverts IsNull(CompareExp): a FALSE head gives TRUE, and any other head
            // gives FALSE.
            if (!ReferenceEquals(env.lookupVariable(VbSymbolAtoms.IsNull).apply(compareArgs, null, globals).getHead(), Globals.FALSE))
            {
                notNull = Globals.FALSE;
            }
            else
            {
                notNull = Globals.TRUE;
            }

            Flowable statementResult;
            // When CompareExp is not null, StatementName is replaced by
            // GetTypedStatement(EqualsEquals(Call(Id(TypeNameAtom), ParamList(TypenameParam)),
            // CompareExp), StatementName); otherwise it keeps its matched value and only the TRUE
            // placeholder is forced.
            if (!ReferenceEquals(notNull.getHead(), Globals.FALSE))
            {
                var typedStatement = env.lookupVariable(VbSymbolAtoms.GetTypedStatement);
                var equalsEquals = env.lookupVariable(VbSymbolAtoms.EqualsEqualsMarker);
                var callMarker = env.lookupVariable(VbSymbolAtoms.CallMarker);
                var idMarker = env.lookupVariable(VbSymbolAtoms.IdMarker);
                Compound typeNameArgs;
                // The one-element list holding TypeNameAtom is built on first use and kept in the
                // static VisualBasicTokens.CompoundSlot02, so later runs reuse that same Compound.
                if (VisualBasicTokens.CompoundSlot02 != null)
                {
                    typeNameArgs = VisualBasicTokens.CompoundSlot02;
                }
                else
                {
                    typeNameArgs = new Compound(VisualBasicTokens.TypeNameAtom, NilCompound);
                    VisualBasicTokens.CompoundSlot02 = typeNameArgs;
                }
                var idExp = idMarker.apply(typeNameArgs, null, globals);
                var paramList = env.lookupVariable(VbSymbolAtoms.ParamListMarker).apply(env.lookupVariable(VbSymbolAtoms.TypenameParam).crossCons(NilList), null, globals);
                var callExp = callMarker.apply(idExp.crossCons(paramList.crossCons(NilList)), null, globals);
                var comparison = equalsEquals.apply(callExp.crossCons(env.lookupVariable(VbSymbolAtoms.CompareExp).crossCons(NilList)), null, globals);
                var typed = typedStatement.apply(comparison.crossCons(env.lookupVariable(VbSymbolAtoms.StatementName).crossCons(NilList)), null, globals);
                statementResult = env.setVariable(VbSymbolAtoms.StatementName, typed);
            }
            else
            {
                statementResult = Globals.TRUE;
            }
            statementResult.forceAllSolutions();

            // ResStatement holds ToResArrow applied to StatementName, which may have been
            // rewritten above.
            var statementArgs = env.lookupVariable(VbSymbolAtoms.StatementName).crossCons(NilList);
            ((Sexp)env.defineVariable(VbSymbolAtoms.ResStatement, env.lookupVariable(VbSymbolAtoms.ToResArrow).apply(statementArgs, null, globals))).forceAllSolutions();

            var segmentSymbol = env.lookupVariable(VbSymbolAtoms.SegmentSymbol);
            var epair = env.lookupVariable(VbSymbolAtoms.Epair);
            // Conditions and RestCases are segments, so crossAppend splices their elements after
            // TypenameParam as separate arguments, while single values are added with crossCons.
            var ifCondition = env.lookupVariable(VbSymbolAtoms.SwitchTypenameConditionsToIfCondition).apply(env.lookupVariable(VbSymbolAtoms.TypenameParam).crossCons(env.lookupVariable(VbSymbolAtoms.Conditions).crossAppend(NilList)), null, globals);
            // The leading branch pairs the if condition built from the conditions with the result
            // statement.
            var pair = epair.apply(ifCondition.crossCons(env.lookupVariable(VbSymbolAtoms.ResStatement).crossCons(NilList)), null, globals);
            var elseIfs = env.lookupVariable(VbSymbolAtoms.ConvertTypeNameCasesToElseif).apply(env.lookupVariable(VbSymbolAtoms.TypenameParam).crossCons(env.lookupVariable(VbSymbolAtoms.RestCases).crossAppend(NilList)), null, globals);
            // The returned segment holds that pair followed by the else-if forms for the remaining
            // cases.
            return segmentSymbol.apply(pair.crossCons(elseIfs.crossAppend(NilList)), null, globals);
        }

        /// <summary>
        /// Closure 1 pattern: at least two arguments, with the first bound to TypenameParam, the
        /// second to UnexpectedCase and everything after it, possibly nothing, to RestCases.
        /// Example: (t x c1 c2) binds RestCases to c1 c2.
        /// </summary>
        public Flowable BindTwoArguments(Compound exp, Environment env, Globals globals)
        {
            Frame frame = PairFrame.nil;
            if (exp == Compound.nil)
            {
                return KStream.theEmptyStream;
            }
            frame = frame.addBinding(new Binding(VbSymbolAtoms.TypenameParam, (Flowable)exp.car));
            exp = exp.cdr;
            if (exp == Compound.nil)
            {
                return KStream.theEmptyStream;
            }
            frame = frame.addBinding(new Binding(VbSymbolAtoms.UnexpectedCase, (Flowable)exp.car));
            exp = exp.cdr;
            return BindRemainingSegment(exp, exp, frame, env, globals);
        }

        public Flowable BindRemainingSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe.addBinding(new Binding(VbSymbolAtoms.RestCases, new SegmentAtom(exp, NilCompound)));
        }

        /// <summary>
        /// Closure 1 body: only TypenameParam and the RestCases elements are passed to
        /// ConvertTypeNameCasesToElseif.
        /// </summary>
        public Flowable ApplySegmentLookup(Environment env, Globals globals)
        {
            var args = env.lookupVariable(VbSymbolAtoms.TypenameParam).crossCons(env.lookupVariable(VbSymbolAtoms.RestCases).crossAppend(NilList));
            return env.lookupVariable(VbSymbolAtoms.ConvertTypeNameCasesToElseif).apply(args, null, globals);
        }

        /// <summary>
        /// Closure 0 pattern: exactly one argument, bound to TypenameParam; zero or several
        /// arguments give no frame.
        /// </summary>
        public Flowable BindSingleMatch(Compound exp, Environment env, Globals globals)
        {
            Frame frame = PairFrame.nil;
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                return frame.addBinding(new Binding(VbSymbolAtoms.TypenameParam, (Flowable)exp.car));
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Closure 0 body: SegmentSymbol is applied to an empty list, so the matched argument does
        /// not affect the result.
        /// </summary>
        public Flowable ApplyEmptyArguments(Environment env, Globals globals)
        {
            return env.lookupVariable(VbSymbolAtoms.SegmentSymbol).apply(NilCompound, null, globals);
        }

        /// <summary>
        /// Resumes steps queued by flatmap or interleave: state holds the values captured when the
        /// step was queued, and arg is what the previous step produced.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg)
        {
            Flowable result = null;
            switch (label)
            {
                case 6:
                    // Labels 6, 3 and 0 run a closure body for one frame on the stream path: arg's
                    // head is adjoined to the closure's env, and the result goes through the
                    // static InternalFunction.addjoinresult before the body reads it.
                    InternalFunction.addjoinresult = env.adjoin((Frame)(object)arg.getHead());
                    result = BuildQueryRelation(InternalFunction.addjoinresult, (Globals)state[0]);
                    break;
                case 5:
                    // Labels 5, 4 and 2 continue matching; here arg itself is cast to the frame,
                    // whereas the body labels take arg's head.
                    result = EvaluateRestSegment((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 4:
                    result = BindSingleArgument((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 3:
                    InternalFunction.addjoinresult = env.adjoin((Frame)(object)arg.getHead());
                    result = ExecuteQueryPlan(InternalFunction.addjoinresult, (Globals)state[0]);
                    break;
                case 2:
                    result = BindExpressionSegment((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 1:
                    // Label 1 resumes the splitter one cell past the position that last matched,
                    // reusing the original start and the frame from before Conditions was bound.
                    result = InterleaveBodyForms(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                    break;
                case 0:
                    InternalFunction.addjoinresult = env.adjoin((Frame)(object)arg.getHead());
                    result = ApplySegmentLookup(InternalFunction.addjoinresult, (Globals)state[0]);
                    break;
            }
            return result;
        }

        /// <summary>
        /// exp acts as a mode flag and fallback: CallXOperator asks for every solution as a stream,
        /// and any other value asks for one result built from the first frame.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable result = null;
            Flowable matches = null;
            switch (closureid)
            {
                case 3:
                    matches = EvaluateFirstArgument(args, env, globals);
                    if (matches != KStream.theEmptyStream)
                    {
                        // Direct mode evaluates the body only with the first matching frame; any
                        // later frames are not used.
                        if (exp != VbSymbolAtoms.CallXOperator)
                        {
                            result = BuildQueryRelation(env.adjoin((Frame)(object)matches.getHead()), globals);
                        }
                        else
                        {
                            // Stream mode flatmaps the body over all frames through call label 6.
                            result = matches.flatmap(new GenericInternalFunction(this, 6, new object[] { globals }));
                        }
                    }
                    break;
                case 2:
                    matches = EvaluateLeadingClause(args, env, globals);
                    if (matches != KStream.theEmptyStream)
                    {
                        if (exp != VbSymbolAtoms.CallXOperator)
                        {
                            result = ExecuteQueryPlan(env.adjoin((Frame)(object)matches.getHead()), globals);
                        }
                        else
                        {
                            result = matches.flatmap(new GenericInternalFunction(this, 3, new object[] { globals }));
                        }
                    }
                    break;
                case 1:
                    matches = BindTwoArguments(args, env, globals);
                    if (matches != KStream.theEmptyStream)
                    {
                        if (exp != VbSymbolAtoms.CallXOperator)
                        {
                            result = ApplySegmentLookup(env.adjoin((Frame)(object)matches.getHead()), globals);
                        }
                        else
                        {
                            result = matches.flatmap(new GenericInternalFunction(this, 0, new object[] { globals }));
                        }
                    }
                    break;
                // Closure 0 has no stream mode and evaluates its body directly even when exp is
                // CallXOperator.
                case 0:
                    matches = BindSingleMatch(args, env, globals);
                    if (matches != KStream.theEmptyStream)
                    {
                        result = ApplyEmptyArguments(env.adjoin((Frame)(object)matches.getHead()), globals);
                    }
                    break;
            }
            // No match: stream mode gets the empty stream, a symbol exp is returned as the result,
            // and any other exp raises OutOfTheLanguageException carrying exp.
            if (matches == KStream.theEmptyStream)
            {
                if (exp == VbSymbolAtoms.CallXOperator)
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

        /// <summary>
        /// Yields a closure with the same id over another environment; globals is null because the
        /// constructor does not keep it.
        /// </summary>
        public override ClosureAtom getcopy(Environment env)
        {
            return new QueryClosure5(closureid, env, null);
        }
    }
}
