/*
 * Holds, in one serializable closure class, the rules that map a type's members to new names: a
 * field mapper, a function mapper and a statement remover, each built by a factory closure. The
 * integer closureid picks the role. For ids 4 and 2, apply binds the factory arguments and returns
 * a new closure with id 5 or 3 over an environment extended with those bindings; id 0 returns a
 * remover with id 1. Ids 5, 3 and 1 take one expression and match it against nested call, dot and
 * assignment shapes through chains of Match and Bind methods. They then call environment functions
 * to remove the statement, log an obsolete element or apply standard options. Each match step
 * returns a stream of binding frames or the shared empty stream, and steps with several solutions
 * resume through numbered continuations that call dispatches back into this class.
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

namespace Zenletia.VBUpgrade.Closures18
{
    /// <summary>
    /// Besides the inherited environment, closureid is the only field, and apply switches on it: 0
    /// makes removers, 1 removes, 2 and 4 make function and field mappers, and 3 and 5 are those
    /// mappers.
    /// </summary>
    [System.Serializable]
    public class TypeMemberMappingClosure : ClosureAtom
    {
        /// <summary>
        /// Set by the constructor and carried over by getcopy, so a copy keeps its role.
        /// </summary>
        public int closureid = 0;

        /// <summary>
        /// The env passed to ClosureAtom is the one apply extends with argument bindings and the
        /// one labels 19 and 7 adjoin solution frames to.
        /// </summary>
        public TypeMemberMappingClosure(int cid, Environment env, Globals globals) : base(env)
        {
            closureid = cid;
        }

        /// <summary>
        /// The empty list as a Flowable, used to end argument lists built with crossCons.
        /// </summary>
        private static Flowable Nil
        {
            get { return (Flowable)Compound.nil; }
        }

        /// <summary>
        /// Failure test for every match step: only the shared KStream.theEmptyStream instance,
        /// compared by reference, counts as no match.
        /// </summary>
        private static bool IsEmpty(Flowable stream)
        {
            return ReferenceEquals(stream, KStream.theEmptyStream);
        }

        /// <summary>
        /// Reference test against the shared Compound.nil, which ends every argument list walked
        /// here.
        /// </summary>
        private static bool IsNil(Compound exp)
        {
            return ReferenceEquals(exp, Compound.nil);
        }

        /// <summary>
        /// True for a list of exactly one element: (x) passes, while () and (x y) fail. Used where
        /// a pattern allows one operand and nothing after it.
        /// </summary>
        private static bool HasSingleElement(Compound exp)
        {
            return !IsNil(exp) && IsNil(exp.cdr);
        }

        /// <summary>
        /// Wraps a continuation label and its captured state so that flatmap resumes in call(label,
        /// state, solution) for each solution frame. The order of state must match how call unpacks
        /// that label.
        /// </summary>
        private InternalFunction Continue(int label, params object[] state)
        {
            return (InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, label, state);
        }

        /// <summary>
        /// Like Continue, but builds a promise, so the second alternative of an interleave comes
        /// from call(label, state, arg) when the promise is forced rather than here.
        /// </summary>
        private Forzable Defer(int label, params object[] state)
        {
            return (Forzable)new GenericPromise((DelayedCallInterface)this, label, state);
        }

        /// <summary>
        /// Extends env with the first solution of a binding stream; later solutions are ignored, so
        /// the rule bodies commit to the first match.
        /// </summary>
        private static Environment AdjoinHead(Environment env, Flowable bindings)
        {
            return env.adjoin((Frame)(object)bindings.getHead());
        }

        /// <summary>
        /// Lower-cases the bound StatementToRemove through the environment's StringDowncase
        /// function and applies EqualPredicate to name and that result. Callers treat a
        /// Globals.FALSE head as not equal.
        /// </summary>
        private static Flowable CompareStatementToRemove(Sexp name, Environment env, Globals globals)
        {
            Flowable statement = env.lookupVariable(MappingSymbols.StringDowncase).apply(env.lookupVariable(MappingSymbols.StatementToRemove).crossCons(Nil), (Flowable)null, globals);
            return env.lookupVariable(MappingSymbols.EqualPredicate).apply(name.crossCons(statement.crossCons(Nil)), (Flowable)null, globals);
        }

        /// <summary>
        /// Two-step call. StandardFieldOptions is applied to NewFieldName followed by the elements
        /// of the TypeOpt segment, spliced in by crossAppend, and the function it returns is then
        /// applied to the one-element list holding Expression. With NewFieldName n and TypeOpt
        /// covering t1 t2, the first call receives (n t1 t2).
        /// </summary>
        private static Flowable ApplyStandardFieldOptions(Environment env, Globals globals)
        {
            Flowable options = env.lookupVariable(MappingSymbols.StandardFieldOptions).apply(env.lookupVariable(MappingSymbols.NewFieldName).crossCons(env.lookupVariable(MappingSymbols.TypeOpt).crossAppend(Nil)), (Flowable)null, globals);
            return options.apply(env.lookupVariable(MappingSymbols.Expression).crossCons(Nil), (Flowable)null, globals);
        }

        /// <summary>
        /// Same two-step shape as ApplyStandardFieldOptions, using NewFunName and the spliced
        /// ParamTypes segment.
        /// </summary>
        private static Flowable ApplyStandardFunOptions(Environment env, Globals globals)
        {
            Flowable options = env.lookupVariable(MappingSymbols.StandardFunOptions).apply(env.lookupVariable(MappingSymbols.NewFunName).crossCons(env.lookupVariable(MappingSymbols.ParamTypes).crossAppend(Nil)), (Flowable)null, globals);
            return options.apply(env.lookupVariable(MappingSymbols.Expression).crossCons(Nil), (Flowable)null, globals);
        }

        /// <summary>
        /// Calls the environment's CustomRemoveCurrentStatement with the bound Expression first and
        /// the given reason atom second.
        /// </summary>
        private static Flowable RemoveCurrentStatement(Sexp reason, Environment env, Globals globals)
        {
            return env.lookupVariable(MappingSymbols.CustomRemoveCurrentStatement).apply(env.lookupVariable(MappingSymbols.Expression).crossCons(reason.crossCons(Nil)), (Flowable)null, globals);
        }

        /// <summary>
        /// Applies LogEwi to the obsolete-element message atom and the element name. Callers run
        /// forceAllSolutions on the returned stream before moving on, so the log call takes effect
        /// even though its value is discarded.
        /// </summary>
        private static Flowable LogObsolete(Flowable elementName, Environment env, Globals globals)
        {
            return env.lookupVariable(MappingSymbols.LogEwi).apply(env.lookupVariable(MappingSymbols.LogmCustomMappingElementObsolete).crossCons(elementName.crossCons(Nil)), (Flowable)null, globals);
        }

        /// <summary>
        /// Binds the two operands of a dot node to SymbolA and SymbolB; any other count fails.
        /// Operands (obj member) bind SymbolA=obj and SymbolB=member, while (obj) or (a b c) yield
        /// the empty stream. Every dot matcher in this class delegates here.
        /// </summary>
        private static Flowable BindDotOperands(Compound exp, Frame cframe)
        {
            if (exp.Length() != 2)
            {
                return KStream.theEmptyStream;
            }
            // The frame returned by addBinding is the one that carries the binding, so it is
            // reassigned after each call.
            cframe = cframe.addBinding(new Binding(MappingSymbols.SymbolA, exp.car));
            exp = exp.cdr;
            cframe = cframe.addBinding(new Binding(MappingSymbols.SymbolB, exp.car));
            return cframe;
        }

        // Field mapping: arguments are the statement to remove, the new field name and the VB types.

        public Flowable BindFieldArguments(Compound exp, Environment env, Globals globals)
        {
            // Field factory arguments. At least two are required: the first is bound to
            // StatementToRemove and the second to NewFieldName. The rest must all be VbType values
            // and become the TypeOpt segment. With fewer than two arguments the shared empty
            // stream is returned and apply takes its failure path.
            Frame frame = PairFrame.nil;
            if (IsNil(exp))
            {
                return KStream.theEmptyStream;
            }
            frame = frame.addBinding(new Binding(MappingSymbols.StatementToRemove, exp.car));
            exp = exp.cdr;
            if (IsNil(exp))
            {
                return KStream.theEmptyStream;
            }
            frame = frame.addBinding(new Binding(MappingSymbols.NewFieldName, exp.car));
            exp = exp.cdr;
            // exp is passed twice: once as the cursor that advances and once as the fixed start of
            // the segment.
            return BindFieldTypeOptions(exp, exp, frame, env, globals);
        }

        /// <summary>
        /// Segment matcher. TypeOpt is bound up front to a SegmentAtom from iseg to exp, and setEnd
        /// then grows that same object as each element passes MatchFieldVbType, so the binding
        /// already in cframe sees the final range. For remaining (t1 t2), the segment starts empty,
        /// covers t1 after the first pass and t1 t2 after the second; the loop then ends on nil and
        /// cframe is returned. If t2 were not a VbType, MatchFieldArgumentsEnd would see (t2) and
        /// fail.
        /// </summary>
        public Flowable BindFieldTypeOptions(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            // frame, used for the type checks, lacks the TypeOpt binding; cframe, which is
            // returned, holds it.
            Frame frame = cframe;
            SegmentAtom segment = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(MappingSymbols.TypeOpt, segment));
            while (!IsNil(exp))
            {
                Flowable matched = MatchFieldVbType(exp.car, frame, env, globals);
                if (IsEmpty(matched))
                {
                    return MatchFieldArgumentsEnd(exp, cframe, env, globals);
                }
                exp = exp.cdr;
                // A match with several solutions leaves the loop. Each solution resumes at label
                // 18, which re-enters this method with the advanced cursor and the original start,
                // so a new segment from iseg is bound on that solution's frame.
                if (!matched.isSingletonStream())
                {
                    return matched.flatmap(Continue(18, exp, iseg, env, globals));
                }
                frame = (Frame)(object)matched.getHead();
                // Moves the segment end past the element just checked; since the bound SegmentAtom
                // is this same object, the TypeOpt binding grows with it.
                segment.setEnd(exp);
            }
            return MatchFieldArgumentsEnd(exp, cframe, env, globals);
        }

        /// <summary>
        /// Checks only the type and returns the incoming frame on success, so no binding is added
        /// for each element.
        /// </summary>
        public Flowable MatchFieldVbType(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!AMHelper.isType(MappingSymbols.VbType, exp, env, globals))
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }

        /// <summary>
        /// Succeeds only once the whole list is consumed. Any element left over, such as a
        /// non-VbType argument, makes the factory call fail.
        /// </summary>
        public Flowable MatchFieldArgumentsEnd(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (IsNil(exp))
            {
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// New closure with id 5, the field mapper, over env. The env already carries the factory
        /// bindings because apply and label 19 adjoin them first.
        /// </summary>
        public Flowable MakeFieldMapper(Environment env, Globals globals)
        {
            return new TypeMemberMappingClosure(5, env, globals);
        }

        /// <summary>
        /// A mapper takes exactly one argument, bound as Expression in a fresh frame.
        /// </summary>
        public Flowable BindFieldExpression(Compound exp, Environment env, Globals globals)
        {
            if (!HasSingleElement(exp))
            {
                return KStream.theEmptyStream;
            }
            Frame frame = PairFrame.nil;
            return frame.addBinding(new Binding(MappingSymbols.Expression, exp.car));
        }

        public Flowable MapField(Environment env, Globals globals)
        {
            return MapFieldBody(env, globals);
        }

        /// <summary>
        /// Tries three shapes in order and takes the first that matches: an assignment to a field,
        /// then a field access, then nothing. Only the assignment branch can remove the statement.
        /// The other two end in ApplyStandardFieldOptions, the access branch after possibly logging
        /// an obsolete element.
        /// </summary>
        public Flowable MapFieldBody(Environment env, Globals globals)
        {
            Sexp expression = env.lookupVariable(MappingSymbols.Expression).getHead();
            Frame empty = PairFrame.nil;
            Flowable bindings = MatchFieldAssignment(expression, empty, env, globals);
            if (!IsEmpty(bindings))
            {
                env = AdjoinHead(env, bindings);
                // Removable test as an OR chain. Label 12 returns a non-FALSE result at once;
                // otherwise it compares against AlternativeStatementName and finishes at label 11.
                // So a lower-cased StatementToRemove equal to either name removes the statement
                // with FieldRemovalReason.
                Flowable removable = CompareStatementToRemove(AtomTable.RemovableStatementName, env, globals).flatmap(Continue(12, env, globals));
                if (ReferenceEquals(removable.getHead(), Globals.FALSE))
                {
                    return ApplyStandardFieldOptions(env, globals);
                }
                return RemoveCurrentStatement(AtomTable.FieldRemovalReason, env, globals);
            }
            bindings = MatchFieldAccess(expression, empty, env, globals);
            if (!IsEmpty(bindings))
            {
                env = AdjoinHead(env, bindings);
                return MapFieldAccess(env, globals);
            }
            // Neither shape matched: an empty frame is adjoined and the standard options are
            // applied to the expression as it is.
            bindings = PairFrame.nil;
            env = AdjoinHead(env, bindings);
            return ApplyStandardFieldOptions(env, globals);
        }

        /// <summary>
        /// Same OR chain as the removable test, but against ObsoleteStatementName, through labels
        /// 17 and 16. A FALSE result skips logging; otherwise NewFieldName is logged as obsolete.
        /// forceAllSolutions runs whichever value was chosen, and the standard options are applied
        /// in both cases.
        /// </summary>
        public Flowable MapFieldAccess(Environment env, Globals globals)
        {
            Flowable obsolete = CompareStatementToRemove(AtomTable.ObsoleteStatementName, env, globals).flatmap(Continue(17, env, globals));
            Flowable check = ReferenceEquals(obsolete.getHead(), Globals.FALSE)
                ? (Flowable)Globals.TRUE
                : LogObsolete(env.lookupVariable(MappingSymbols.NewFieldName), env, globals);
            check.forceAllSolutions();
            return ApplyStandardFieldOptions(env, globals);
        }

        /// <summary>
        /// Label 17, first half of the obsolete test. A symbolic condition cannot be branched on
        /// and raises UnknownErrorException. A non-FALSE value is returned as the answer, and FALSE
        /// falls through to the second comparison.
        /// </summary>
        public Flowable ContinueObsoleteCheck(Sexp arg, Environment env, Globals globals)
        {
            if (arg.symbolicP())
            {
                throw new UnknownErrorException("Condition not reducible to constant");
            }
            if (!ReferenceEquals(arg, Globals.FALSE))
            {
                return arg;
            }
            return CompareStatementToRemove(AtomTable.AlternativeStatementName, env, globals).flatmap(Continue(16, env, globals));
        }

        /// <summary>
        /// Label 16: a symbolic value still raises; otherwise the result of the alternative
        /// comparison is the final answer, FALSE or not.
        /// </summary>
        public Flowable FinishObsoleteCheck(Sexp arg, Environment env, Globals globals)
        {
            if (arg.symbolicP())
            {
                throw new UnknownErrorException("Condition not reducible to constant");
            }
            if (ReferenceEquals(arg, Globals.FALSE))
            {
                return Globals.FALSE;
            }
            return arg;
        }

        /// <summary>
        /// Label 12, the same logic as ContinueObsoleteCheck applied to the removable test; only
        /// the next label, 11, differs.
        /// </summary>
        public Flowable ContinueRemovableCheck(Sexp arg, Environment env, Globals globals)
        {
            if (arg.symbolicP())
            {
                throw new UnknownErrorException("Condition not reducible to constant");
            }
            if (!ReferenceEquals(arg, Globals.FALSE))
            {
                return arg;
            }
            return CompareStatementToRemove(AtomTable.AlternativeStatementName, env, globals).flatmap(Continue(11, env, globals));
        }

        /// <summary>
        /// Label 11, the last step of the removable test, mirroring FinishObsoleteCheck.
        /// </summary>
        public Flowable FinishRemovableCheck(Sexp arg, Environment env, Globals globals)
        {
            if (arg.symbolicP())
            {
                throw new UnknownErrorException("Condition not reducible to constant");
            }
            if (ReferenceEquals(arg, Globals.FALSE))
            {
                return Globals.FALSE;
            }
            return arg;
        }

        // Field access: either a dotted member or a call on a dotted member.

        public Flowable MatchFieldAccess(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // Access pattern: a bare dot node, interleaved with a call whose first operand is a
            // dot node. The call branch is deferred behind label 15 and starts from the same frame
            // the dot branch got.
            Frame start = cframe;
            Flowable matched = MatchFieldAccessDot(exp, cframe, env, globals);
            return matched.interleave(Defer(15, exp, start, env, globals));
        }

        /// <summary>
        /// Target of label 15, so the deferred alternative enters the call matcher with the saved
        /// expression and frame.
        /// </summary>
        public Flowable MatchFieldAccessCallAlt(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return MatchFieldAccessCall(exp, cframe, env, globals);
        }

        public Flowable MatchFieldAccessCall(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // wfeFunctorCheckExpression yields null unless exp has the given functor; on success
            // its cdr holds the operands.
            exp = WfeHelper.wfeFunctorCheckExpression(exp, MappingSymbols.AmpCall);
            if (exp == null)
            {
                return KStream.theEmptyStream;
            }
            return MatchFieldAccessCallArgs(((Compound)(object)exp).cdr, cframe, env, globals);
        }

        /// <summary>
        /// The first call operand must be a dot node; the remaining operands resume at label 14 for
        /// each dot solution.
        /// </summary>
        public Flowable MatchFieldAccessCallArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (IsNil(exp))
            {
                return KStream.theEmptyStream;
            }
            Flowable matched = MatchFieldAccessCallDot(exp.car, cframe, env, globals);
            return matched.flatmap(Continue(14, exp.cdr, env, globals));
        }

        /// <summary>
        /// After the dot a param list must follow. Whatever comes after it, possibly nothing, is
        /// bound at label 13 as StatementOpt: operands (dot params x) bind StatementOpt to x.
        /// </summary>
        public Flowable MatchFieldAccessCallParams(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (IsNil(exp))
            {
                return KStream.theEmptyStream;
            }
            Flowable matched = MatchFieldAccessParamList(exp.car, cframe, env, globals);
            return matched.flatmap(Continue(13, exp.cdr, env, globals));
        }

        public Flowable BindFieldAccessStatementOptions(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindFieldAccessStatementOptionsSegment(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Binds StatementOpt to the whole rest of the list, up to nil. This always succeeds, even
        /// for an empty rest.
        /// </summary>
        public Flowable BindFieldAccessStatementOptionsSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe.addBinding(new Binding(MappingSymbols.StatementOpt, new SegmentAtom(exp, (Compound)Compound.nil)));
        }

        /// <summary>
        /// All operands of the param list node go into Params, with no check on their count or
        /// form.
        /// </summary>
        public Flowable MatchFieldAccessParamList(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, MappingSymbols.AmpParamList);
            if (exp == null)
            {
                return KStream.theEmptyStream;
            }
            return BindFieldAccessParams(((Compound)(object)exp).cdr, cframe, env, globals);
        }

        public Flowable BindFieldAccessParams(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindFieldAccessParamsSegment(exp, exp, cframe, env, globals);
        }

        public Flowable BindFieldAccessParamsSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe.addBinding(new Binding(MappingSymbols.Params, new SegmentAtom(exp, (Compound)Compound.nil)));
        }

        public Flowable MatchFieldAccessCallDot(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, MappingSymbols.AmpDot);
            if (exp == null)
            {
                return KStream.theEmptyStream;
            }
            return BindFieldAccessCallDot(((Compound)(object)exp).cdr, cframe, env, globals);
        }

        public Flowable BindFieldAccessCallDot(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindDotOperands(exp, cframe);
        }

        /// <summary>
        /// Same dot check as the call variant. Both delegate to BindDotOperands, so a dot must have
        /// exactly two operands.
        /// </summary>
        public Flowable MatchFieldAccessDot(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, MappingSymbols.AmpDot);
            if (exp == null)
            {
                return KStream.theEmptyStream;
            }
            return BindFieldAccessDot(((Compound)(object)exp).cdr, cframe, env, globals);
        }

        public Flowable BindFieldAccessDot(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindDotOperands(exp, cframe);
        }

        // Field assignment: a target (dotted member or call on one) and a single value.

        public Flowable MatchFieldAssignment(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // Assignment pattern: an equals node whose first operand is the target, a dot or a
            // call on a dot, and whose remainder must be exactly one value.
            exp = WfeHelper.wfeFunctorCheckExpression(exp, MappingSymbols.AmpEquals);
            if (exp == null)
            {
                return KStream.theEmptyStream;
            }
            return MatchFieldAssignmentArgs(((Compound)(object)exp).cdr, cframe, env, globals);
        }

        public Flowable MatchFieldAssignmentArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (IsNil(exp))
            {
                return KStream.theEmptyStream;
            }
            Flowable matched = MatchFieldAssignmentTarget(exp.car, cframe, env, globals);
            return matched.flatmap(Continue(10, exp.cdr, env, globals));
        }

        /// <summary>
        /// Label 10: the operands after the target must be exactly one, bound as Value. (target v)
        /// binds v, while (target) or (target v w) fail.
        /// </summary>
        public Flowable BindFieldAssignmentValue(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!HasSingleElement(exp))
            {
                return KStream.theEmptyStream;
            }
            return cframe.addBinding(new Binding(MappingSymbols.Value, exp.car));
        }

        public Flowable MatchFieldAssignmentTarget(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // The target is a dot node, interleaved with a deferred call-on-dot alternative at
            // label 9 that starts from the same frame.
            Frame start = cframe;
            Flowable matched = MatchFieldAssignmentTargetDot(exp, cframe, env, globals);
            return matched.interleave(Defer(9, exp, start, env, globals));
        }

        public Flowable MatchFieldAssignmentTargetCallAlt(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return MatchFieldAssignmentTargetCall(exp, cframe, env, globals);
        }

        public Flowable MatchFieldAssignmentTargetCall(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, MappingSymbols.AmpCall);
            if (exp == null)
            {
                return KStream.theEmptyStream;
            }
            return MatchFieldAssignmentTargetCallArgs(((Compound)(object)exp).cdr, cframe, env, globals);
        }

        public Flowable MatchFieldAssignmentTargetCallArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (IsNil(exp))
            {
                return KStream.theEmptyStream;
            }
            Flowable matched = MatchFieldAssignmentTargetCallDot(exp.car, cframe, env, globals);
            return matched.flatmap(Continue(8, exp.cdr, env, globals));
        }

        /// <summary>
        /// Unlike the access and function call patterns, the assignment target call must end right
        /// after its param list, so no StatementOpt is bound here.
        /// </summary>
        public Flowable MatchFieldAssignmentTargetCallParams(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!HasSingleElement(exp))
            {
                return KStream.theEmptyStream;
            }
            return MatchFieldAssignmentTargetParamList(exp.car, cframe, env, globals);
        }

        public Flowable MatchFieldAssignmentTargetParamList(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, MappingSymbols.AmpParamList);
            if (exp == null)
            {
                return KStream.theEmptyStream;
            }
            return BindFieldAssignmentTargetParams(((Compound)(object)exp).cdr, cframe, env, globals);
        }

        public Flowable BindFieldAssignmentTargetParams(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindFieldAssignmentTargetParamsSegment(exp, exp, cframe, env, globals);
        }

        public Flowable BindFieldAssignmentTargetParamsSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe.addBinding(new Binding(MappingSymbols.Params, new SegmentAtom(exp, (Compound)Compound.nil)));
        }

        public Flowable MatchFieldAssignmentTargetCallDot(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, MappingSymbols.AmpDot);
            if (exp == null)
            {
                return KStream.theEmptyStream;
            }
            return BindFieldAssignmentTargetCallDot(((Compound)(object)exp).cdr, cframe, env, globals);
        }

        public Flowable BindFieldAssignmentTargetCallDot(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindDotOperands(exp, cframe);
        }

        public Flowable MatchFieldAssignmentTargetDot(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, MappingSymbols.AmpDot);
            if (exp == null)
            {
                return KStream.theEmptyStream;
            }
            return BindFieldAssignmentTargetDot(((Compound)(object)exp).cdr, cframe, env, globals);
        }

        public Flowable BindFieldAssignmentTargetDot(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindDotOperands(exp, cframe);
        }

        // Function mapping: arguments are the new function name and the parameter types.

        public Flowable BindFunctionArguments(Compound exp, Environment env, Globals globals)
        {
            // Function factory arguments. At least one is required and is bound to NewFunName; the
            // rest, possibly none, go unchecked into ParamTypes. (f int string) binds NewFunName=f
            // and ParamTypes covering int and string.
            Frame frame = PairFrame.nil;
            if (IsNil(exp))
            {
                return KStream.theEmptyStream;
            }
            frame = frame.addBinding(new Binding(MappingSymbols.NewFunName, exp.car));
            exp = exp.cdr;
            return BindFunctionParamTypes(exp, exp, frame, env, globals);
        }

        public Flowable BindFunctionParamTypes(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe.addBinding(new Binding(MappingSymbols.ParamTypes, new SegmentAtom(exp, (Compound)Compound.nil)));
        }

        /// <summary>
        /// New closure with id 3, the function mapper, over env holding the factory bindings.
        /// </summary>
        public Flowable MakeFunctionMapper(Environment env, Globals globals)
        {
            return new TypeMemberMappingClosure(3, env, globals);
        }

        public Flowable BindFunctionExpression(Compound exp, Environment env, Globals globals)
        {
            if (!HasSingleElement(exp))
            {
                return KStream.theEmptyStream;
            }
            Frame frame = PairFrame.nil;
            return frame.addBinding(new Binding(MappingSymbols.Expression, exp.car));
        }

        public Flowable MapFunction(Environment env, Globals globals)
        {
            return MapFunctionBody(env, globals);
        }

        /// <summary>
        /// If the expression is a call on a dot with a param list, the current statement decides
        /// between removal and obsolete logging. Any other expression only gets the standard
        /// function options.
        /// </summary>
        public Flowable MapFunctionBody(Environment env, Globals globals)
        {
            Sexp expression = env.lookupVariable(MappingSymbols.Expression).getHead();
            Frame empty = PairFrame.nil;
            Flowable bindings = MatchFunctionCall(expression, empty, env, globals);
            if (!IsEmpty(bindings))
            {
                env = AdjoinHead(env, bindings);
                return MapFunctionCall(env, globals);
            }
            bindings = PairFrame.nil;
            env = AdjoinHead(env, bindings);
            return ApplyStandardFunOptions(env, globals);
        }

        public Flowable MapFunctionCall(Environment env, Globals globals)
        {
            // The statement is read from CurrentStatement in env, not from the mapped expression,
            // so the two can differ.
            Sexp statement = env.lookupVariable(MappingSymbols.CurrentStatement).getHead();
            Frame empty = PairFrame.nil;
            // MatchExplicitCallStatement also accepts a plain call through its interleaved
            // alternative. So any current statement that is a call on a dot with a param list,
            // wrapped or not, is removed here with ExplicitCallRemovalReason.
            Flowable bindings = MatchExplicitCallStatement(statement, empty, env, globals);
            if (!IsEmpty(bindings))
            {
                env = AdjoinHead(env, bindings);
                return RemoveCurrentStatement(AtomTable.ExplicitCallRemovalReason, env, globals);
            }
            bindings = PairFrame.nil;
            env = AdjoinHead(env, bindings);
            return MapObsoleteFunction(env, globals);
        }

        /// <summary>
        /// Reached when the current statement is not such a call. Logs NewFunName as obsolete,
        /// forcing the log stream, then applies the standard function options.
        /// </summary>
        public Flowable MapObsoleteFunction(Environment env, Globals globals)
        {
            LogObsolete(env.lookupVariable(MappingSymbols.NewFunName), env, globals).forceAllSolutions();
            return ApplyStandardFunOptions(env, globals);
        }

        public Flowable MatchFunctionCall(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, MappingSymbols.AmpCall);
            if (exp == null)
            {
                return KStream.theEmptyStream;
            }
            return MatchFunctionCallArgs(((Compound)(object)exp).cdr, cframe, env, globals);
        }

        /// <summary>
        /// Function call operands: the dot is matched here, the param list at label 1, and any
        /// trailing operands are bound as StatementOpt at label 0.
        /// </summary>
        public Flowable MatchFunctionCallArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (IsNil(exp))
            {
                return KStream.theEmptyStream;
            }
            Flowable matched = MatchFunctionCallDot(exp.car, cframe, env, globals);
            return matched.flatmap(Continue(1, exp.cdr, env, globals));
        }

        public Flowable MatchFunctionCallParams(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (IsNil(exp))
            {
                return KStream.theEmptyStream;
            }
            Flowable matched = MatchFunctionParamList(exp.car, cframe, env, globals);
            return matched.flatmap(Continue(0, exp.cdr, env, globals));
        }

        public Flowable BindFunctionStatementOptions(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindFunctionStatementOptionsSegment(exp, exp, cframe, env, globals);
        }

        public Flowable BindFunctionStatementOptionsSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe.addBinding(new Binding(MappingSymbols.StatementOpt, new SegmentAtom(exp, (Compound)Compound.nil)));
        }

        public Flowable MatchFunctionParamList(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, MappingSymbols.AmpParamList);
            if (exp == null)
            {
                return KStream.theEmptyStream;
            }
            return BindFunctionParams(((Compound)(object)exp).cdr, cframe, env, globals);
        }

        public Flowable BindFunctionParams(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindFunctionParamsSegment(exp, exp, cframe, env, globals);
        }

        public Flowable BindFunctionParamsSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe.addBinding(new Binding(MappingSymbols.Params, new SegmentAtom(exp, (Compound)Compound.nil)));
        }

        public Flowable MatchFunctionCallDot(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, MappingSymbols.AmpDot);
            if (exp == null)
            {
                return KStream.theEmptyStream;
            }
            return BindFunctionCallDot(((Compound)(object)exp).cdr, cframe, env, globals);
        }

        public Flowable BindFunctionCallDot(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindDotOperands(exp, cframe);
        }

        // Current statement: an explicit call, or else a plain call.

        public Flowable MatchExplicitCallStatement(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // Tries the explicit call wrapper first, interleaved with the deferred plain call at
            // label 6, which starts from the same frame.
            Frame start = cframe;
            Flowable matched = MatchExplicitCall(exp, cframe, env, globals);
            return matched.interleave(Defer(6, exp, start, env, globals));
        }

        public Flowable MatchExplicitCall(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, MappingSymbols.AmpCallExplicit);
            if (exp == null)
            {
                return KStream.theEmptyStream;
            }
            return MatchExplicitCallArgs(((Compound)(object)exp).cdr, cframe, env, globals);
        }

        /// <summary>
        /// The explicit wrapper must hold exactly one operand, and that operand must itself be a
        /// call.
        /// </summary>
        public Flowable MatchExplicitCallArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!HasSingleElement(exp))
            {
                return KStream.theEmptyStream;
            }
            return MatchExplicitCallInner(exp.car, cframe, env, globals);
        }

        public Flowable MatchExplicitCallInner(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, MappingSymbols.AmpCall);
            if (exp == null)
            {
                return KStream.theEmptyStream;
            }
            return MatchExplicitCallInnerArgs(((Compound)(object)exp).cdr, cframe, env, globals);
        }

        /// <summary>
        /// Inner call: the dot is matched here, the param list at label 3, and trailing operands
        /// are bound as StatementOpt at label 2.
        /// </summary>
        public Flowable MatchExplicitCallInnerArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (IsNil(exp))
            {
                return KStream.theEmptyStream;
            }
            Flowable matched = MatchExplicitCallDot(exp.car, cframe, env, globals);
            return matched.flatmap(Continue(3, exp.cdr, env, globals));
        }

        public Flowable MatchExplicitCallParams(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (IsNil(exp))
            {
                return KStream.theEmptyStream;
            }
            Flowable matched = MatchExplicitCallParamList(exp.car, cframe, env, globals);
            return matched.flatmap(Continue(2, exp.cdr, env, globals));
        }

        public Flowable BindExplicitCallStatementOptions(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindExplicitCallStatementOptionsSegment(exp, exp, cframe, env, globals);
        }

        public Flowable BindExplicitCallStatementOptionsSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe.addBinding(new Binding(MappingSymbols.StatementOpt, new SegmentAtom(exp, (Compound)Compound.nil)));
        }

        public Flowable MatchExplicitCallParamList(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, MappingSymbols.AmpParamList);
            if (exp == null)
            {
                return KStream.theEmptyStream;
            }
            return BindExplicitCallParams(((Compound)(object)exp).cdr, cframe, env, globals);
        }

        public Flowable BindExplicitCallParams(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindExplicitCallParamsSegment(exp, exp, cframe, env, globals);
        }

        public Flowable BindExplicitCallParamsSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe.addBinding(new Binding(MappingSymbols.Params, new SegmentAtom(exp, (Compound)Compound.nil)));
        }

        public Flowable MatchExplicitCallDot(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, MappingSymbols.AmpDot);
            if (exp == null)
            {
                return KStream.theEmptyStream;
            }
            return BindExplicitCallDot(((Compound)(object)exp).cdr, cframe, env, globals);
        }

        public Flowable BindExplicitCallDot(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindDotOperands(exp, cframe);
        }

        public Flowable MatchImplicitCallStatementAlt(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return MatchImplicitCallStatement(exp, cframe, env, globals);
        }

        public Flowable MatchImplicitCallStatement(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, MappingSymbols.AmpCall);
            if (exp == null)
            {
                return KStream.theEmptyStream;
            }
            return MatchImplicitCallArgs(((Compound)(object)exp).cdr, cframe, env, globals);
        }

        /// <summary>
        /// Plain call: the dot is matched here, the param list at label 5, and trailing operands
        /// are bound as StatementOpt at label 4, the same shape as the explicit inner call.
        /// </summary>
        public Flowable MatchImplicitCallArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (IsNil(exp))
            {
                return KStream.theEmptyStream;
            }
            Flowable matched = MatchImplicitCallDot(exp.car, cframe, env, globals);
            return matched.flatmap(Continue(5, exp.cdr, env, globals));
        }

        public Flowable MatchImplicitCallParams(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (IsNil(exp))
            {
                return KStream.theEmptyStream;
            }
            Flowable matched = MatchImplicitCallParamList(exp.car, cframe, env, globals);
            return matched.flatmap(Continue(4, exp.cdr, env, globals));
        }

        public Flowable BindImplicitCallStatementOptions(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindImplicitCallStatementOptionsSegment(exp, exp, cframe, env, globals);
        }

        public Flowable BindImplicitCallStatementOptionsSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe.addBinding(new Binding(MappingSymbols.StatementOpt, new SegmentAtom(exp, (Compound)Compound.nil)));
        }

        public Flowable MatchImplicitCallParamList(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, MappingSymbols.AmpParamList);
            if (exp == null)
            {
                return KStream.theEmptyStream;
            }
            return BindImplicitCallParams(((Compound)(object)exp).cdr, cframe, env, globals);
        }

        public Flowable BindImplicitCallParams(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindImplicitCallParamsSegment(exp, exp, cframe, env, globals);
        }

        public Flowable BindImplicitCallParamsSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe.addBinding(new Binding(MappingSymbols.Params, new SegmentAtom(exp, (Compound)Compound.nil)));
        }

        public Flowable MatchImplicitCallDot(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, MappingSymbols.AmpDot);
            if (exp == null)
            {
                return KStream.theEmptyStream;
            }
            return BindImplicitCallDot(((Compound)(object)exp).cdr, cframe, env, globals);
        }

        public Flowable BindImplicitCallDot(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindDotOperands(exp, cframe);
        }

        // Removal: the expression's statement is removed.

        public Flowable MakeRemover(Environment env, Globals globals)
        {
            // New closure with id 1, the remover, over env.
            return new TypeMemberMappingClosure(1, env, globals);
        }

        public Flowable BindRemoveExpression(Compound exp, Environment env, Globals globals)
        {
            // Exactly one argument, bound as Expression; RemoveCurrentStatement reads it back from
            // the environment.
            if (!HasSingleElement(exp))
            {
                return KStream.theEmptyStream;
            }
            Frame frame = PairFrame.nil;
            return frame.addBinding(new Binding(MappingSymbols.Expression, exp.car));
        }

        public Flowable RemoveStatement(Environment env, Globals globals)
        {
            // Removes with RemovalReason whatever the expression is; no pattern is matched on it.
            return RemoveCurrentStatement(AtomTable.RemovalReason, env, globals);
        }

        /// <summary>
        /// Dispatcher for Continue and Defer. For flatmap labels, arg is one solution frame from
        /// the previous step, and state holds the remaining operands, env and globals. For the
        /// promise labels 15, 9 and 6, arg is not read, and state carries the original expression
        /// and start frame. Each case must unpack state in the order its Continue or Defer call
        /// packed it.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg)
        {
            Flowable result = null;
            switch (label)
            {
                case 19:
                    // Labels 19 and 7 come from apply's CallXOperator path. State holds only
                    // globals, and each solution frame is adjoined to this closure's env. The
                    // result is stored in the static InternalFunction.addjoinresult before it is
                    // passed on.
                    InternalFunction.addjoinresult = env.adjoin((Frame)(object)arg.getHead());
                    result = MakeFieldMapper(InternalFunction.addjoinresult, (Globals)state[0]);
                    break;
                case 18:
                    result = BindFieldTypeOptions((Compound)state[0], (Compound)state[1], (Frame)(object)arg, (Environment)state[2], (Globals)state[3]);
                    break;
                case 17:
                    result = ContinueObsoleteCheck(arg, (Environment)state[0], (Globals)state[1]);
                    break;
                case 16:
                    result = FinishObsoleteCheck(arg, (Environment)state[0], (Globals)state[1]);
                    break;
                case 15:
                    result = MatchFieldAccessCallAlt((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
                    break;
                case 14:
                    result = MatchFieldAccessCallParams((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 13:
                    result = BindFieldAccessStatementOptions((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 12:
                    result = ContinueRemovableCheck(arg, (Environment)state[0], (Globals)state[1]);
                    break;
                case 11:
                    result = FinishRemovableCheck(arg, (Environment)state[0], (Globals)state[1]);
                    break;
                case 10:
                    result = BindFieldAssignmentValue((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 9:
                    result = MatchFieldAssignmentTargetCallAlt((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
                    break;
                case 8:
                    result = MatchFieldAssignmentTargetCallParams((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 7:
                    InternalFunction.addjoinresult = env.adjoin((Frame)(object)arg.getHead());
                    result = MakeFunctionMapper(InternalFunction.addjoinresult, (Globals)state[0]);
                    break;
                case 6:
                    result = MatchImplicitCallStatementAlt((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
                    break;
                case 5:
                    result = MatchImplicitCallParams((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 4:
                    result = BindImplicitCallStatementOptions((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 3:
                    result = MatchExplicitCallParams((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 2:
                    result = BindExplicitCallStatementOptions((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 1:
                    result = MatchFunctionCallParams((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 0:
                    result = BindFunctionStatementOptions((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
                    break;
            }
            return result;
        }

        /// <summary>
        /// args are the call's operands, and exp tells how the result is wanted: CallXOperator asks
        /// for a stream of results, and any other value gets a single result. Each role binds its
        /// arguments and, only if binding succeeds, runs its body on env extended with the first
        /// solution.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable result = null;
            Flowable bindings = null;
            switch (closureid)
            {
                case 5:
                    bindings = BindFieldExpression(args, env, globals);
                    if (!IsEmpty(bindings))
                    {
                        result = MapField(AdjoinHead(env, bindings), globals);
                    }
                    break;
                case 3:
                    bindings = BindFunctionExpression(args, env, globals);
                    if (!IsEmpty(bindings))
                    {
                        result = MapFunction(AdjoinHead(env, bindings), globals);
                    }
                    break;
                case 1:
                    bindings = BindRemoveExpression(args, env, globals);
                    if (!IsEmpty(bindings))
                    {
                        result = RemoveStatement(AdjoinHead(env, bindings), globals);
                    }
                    break;
                case 4:
                    bindings = BindFieldArguments(args, env, globals);
                    if (!IsEmpty(bindings))
                    {
                        // Outside the CallXOperator path, the first binding solution builds the
                        // field mapper. On that path, each solution becomes its own field mapper
                        // through label 19.
                        if (!ReferenceEquals(exp, MappingSymbols.CallXOperator))
                        {
                            result = MakeFieldMapper(AdjoinHead(env, bindings), globals);
                        }
                        else
                        {
                            result = bindings.flatmap(Continue(19, globals));
                        }
                    }
                    break;
                case 2:
                    bindings = BindFunctionArguments(args, env, globals);
                    if (!IsEmpty(bindings))
                    {
                        if (!ReferenceEquals(exp, MappingSymbols.CallXOperator))
                        {
                            result = MakeFunctionMapper(AdjoinHead(env, bindings), globals);
                        }
                        else
                        {
                            result = bindings.flatmap(Continue(7, globals));
                        }
                    }
                    break;
                case 0:
                    // The remover factory takes no arguments; any argument makes binding fail.
                    if (IsNil(args))
                    {
                        bindings = PairFrame.nil;
                        result = MakeRemover(AdjoinHead(env, bindings), globals);
                    }
                    else
                    {
                        bindings = KStream.theEmptyStream;
                    }
                    break;
            }
            // Binding failed. Under CallXOperator the empty stream reports no result, a symbol exp
            // is returned as it came, and anything else raises OutOfTheLanguageException carrying
            // exp.
            if (IsEmpty(bindings))
            {
                if (ReferenceEquals(exp, MappingSymbols.CallXOperator))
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
        /// A copy keeps the role but closes over the given environment.
        /// </summary>
        public override ClosureAtom getcopy(Environment env)
        {
            return new TypeMemberMappingClosure(closureid, env, null);
        }
    }
}
