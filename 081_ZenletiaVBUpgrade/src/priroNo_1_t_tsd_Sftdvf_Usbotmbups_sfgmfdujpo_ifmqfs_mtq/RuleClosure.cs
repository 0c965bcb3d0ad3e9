/*
 * Implements four pattern-matching rules in one closure, with closureid choosing which rule apply
 * runs. Each rule matches the argument list against a fixed nested pattern and binds pattern
 * variables into a Frame. It then evaluates a body in the closure's environment extended with that
 * frame. Matching is a chain of small methods: each takes one step of the pattern and returns
 * either the extended frame or the empty stream. Where a step may yield several frames, the next
 * step is deferred through flatmap with a GenericInternalFunction, and its integer label is
 * dispatched back into call. The bodies read bound variables through env.lookupVariable and build
 * argument lists with crossCons and crossAppend.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_sfgmfdujpo_ifmqfs_mtq {

    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using ReflectionConstants = Zenletia.VBUpgrade.ReflectionHelper.ReflectionConstants;
    /// <summary>
    /// Rules by closureid: 3 takes a call, a ref and any further arguments. 2 takes a set flag, a
    /// CallMarker term over a DotMarker member access with a parameter list, and a value. 1 nests
    /// two CallMarker terms to give two parameter lists. 0 takes a set flag, a DotWithMarker term
    /// and a value, guarded by TestNotFalse.
    /// </summary>
    [System.Serializable()]
    public class RuleClosure : ClosureAtom {
        /// <summary>
        /// Pattern for closureid 3: args needs at least two elements. For (a b c d) it binds
        /// Call=a, Ref=b and Rest=segment (c d). For (a b), Rest is an empty segment. For (a) or
        /// (), the empty stream signals no match, and apply then takes its failure path.
        /// </summary>
        public Flowable BindFirstTwo(Compound exp, Environment env, Globals globals) {
            // Each rule starts from the empty frame, so a match never sees bindings from an
            // earlier call.
            Frame frame = PairFrame.nil;
            bool in_1 = (exp != Compound.nil);
            if (in_1) {
                frame = frame.addBinding(new Binding(ReflectionHelperSymbols.Call, (Flowable)exp.car));
                exp = exp.cdr;
            }
            else { 
                return KStream.theEmptyStream;
            }
            in_1 = (exp != Compound.nil);
            if (in_1) {
                frame = frame.addBinding(new Binding(ReflectionHelperSymbols.Ref, (Flowable)exp.car));
                exp = exp.cdr;
            }
            else { 
                return KStream.theEmptyStream;
            }
            // The remaining list is passed as both exp and iseg; BindRestSegment reads only exp.
            return BindRestSegment(exp, exp, frame, env, globals);
        }
        /// <summary>
        /// Returns the extended frame itself as the Flowable result. The segment wraps the whole
        /// remaining list, so this step matches any tail, including nil.
        /// </summary>
        public Flowable BindRestSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            return cframe = cframe.addBinding(new Binding(ReflectionHelperSymbols.Rest, (Flowable)new SegmentAtom(exp, Compound.nil)));
        }
        /// <summary>
        /// Body for closureid 3, run with Call, Ref and Rest bound. It first reports through
        /// ReportErrorToConsole, then returns CallKeyword applied to the ArrowRes results of Call,
        /// Ref and Rest.
        /// </summary>
        public Flowable RunAndCollect(Environment env, Globals globals) {
            // The list given to Segment is Call and Ref followed by Rest appended onto nil. That
            // list's result is consed after the message constant for ReportErrorToConsole.
            // forceAllSolutions drives that call to completion before the return value is built,
            // and its result is discarded.
            env.lookupVariable(ReflectionHelperSymbols.ReportErrorToConsole).apply(((Sexp)ReflectionConstants.InvokeUnexpectedReferenceMessage).crossCons(env.lookupVariable(ReflectionHelperSymbols.Segment).apply(env.lookupVariable(ReflectionHelperSymbols.Call).crossCons(env.lookupVariable(ReflectionHelperSymbols.Ref).crossCons(env.lookupVariable(ReflectionHelperSymbols.Rest).crossAppend(Compound.nil))), null, globals).crossCons(Compound.nil)), null, globals).forceAllSolutions();
            // Each ArrowRes call receives a one-element list. The results for Call and Ref are
            // consed, while the result for Rest is appended onto nil as the list's tail.
            return env.lookupVariable(ReflectionHelperSymbols.CallKeyword).apply(env.lookupVariable(ReflectionHelperSymbols.ArrowRes).apply(env.lookupVariable(ReflectionHelperSymbols.Call).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(ReflectionHelperSymbols.ArrowRes).apply(env.lookupVariable(ReflectionHelperSymbols.Ref).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(ReflectionHelperSymbols.ArrowRes).apply(env.lookupVariable(ReflectionHelperSymbols.Rest).crossCons(Compound.nil), null, globals).crossAppend(Compound.nil))), null, globals);
        }
        /// <summary>
        /// Pattern for closureid 2: (isSet call value). Here call is a CallMarker term whose first
        /// argument is a DotMarker term holding obj and an IdMarker term with field, and whose
        /// single further argument is a ParamListMarker term. It binds IsSet, Obj, Field, Ref,
        /// Indexes and Value, in list order.
        /// </summary>
        public Flowable EvaluateRest(Compound exp, Environment env, Globals globals) {
            Frame frame = PairFrame.nil;
            bool in_2 = (exp != Compound.nil);
            if (in_2) {
                frame = frame.addBinding(new Binding(ReflectionHelperSymbols.IsSet, (Flowable)exp.car));
                exp = exp.cdr;
            }
            else { 
                return KStream.theEmptyStream;
            }
            in_2 = (exp != Compound.nil);
            if (in_2) {
                // frame already holds IsSet, so every frame coming out of UnwrapFunctor carries it
                // too.
                Flowable unwrapped = this.UnwrapFunctor(exp.car, frame, env, globals);
                ClosureAtom self = this;
                int label = 10;
                // State layout is the args after the call term, then env, then globals. Call case
                // 10 unpacks these by index, so the order here must match it.
                object[] c = new object[3];
                c[0] = exp.cdr;
                c[1] = env;
                c[2] = globals;
                return unwrapped.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(self, label, c));
            }
            else { 
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Requires exactly one element left. For (v) it binds Value=v. For () or (v w) it returns
        /// the empty stream, so extra trailing arguments make the whole rule fail.
        /// </summary>
        public Flowable BindSingleElement(Compound exp, Frame cframe, Environment env, Globals globals) {
            // True unless exp is a one-element list.
            bool in_3 = ((exp == Compound.nil || (exp.cdr != Compound.nil)));
            if (!in_3) {
                cframe = cframe.addBinding(new Binding(ReflectionHelperSymbols.Value, (Flowable)exp.car));
                return cframe;
            }
            else { 
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// wfeFunctorCheckExpression gives null when exp is not accepted as a CallMarker term.
        /// Otherwise the cdr of what it returns is the term's argument list.
        /// </summary>
        public Flowable UnwrapFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
            exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ReflectionHelperSymbols.CallMarker);
            if ((exp != null)) {
                return ProcessRest(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// The call term needs at least one argument. The first goes through EvaluateHead, and
        /// label 9 sends the remaining arguments of each resulting frame to ProcessSingle.
        /// </summary>
        public Flowable ProcessRest(Compound exp, Frame cframe, Environment env, Globals globals) {
            bool in_4 = (exp != Compound.nil);
            if (in_4) {
                Flowable evaluated = this.EvaluateHead(exp.car, cframe, env, globals);
                ClosureAtom self = this;
                int label = 9;
                object[] c = new object[3];
                c[0] = exp.cdr;
                c[1] = env;
                c[2] = globals;
                return evaluated.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(self, label, c));
            }
            else { 
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// After its head, the call term must have exactly one more argument, and that argument
        /// must be a ParamListMarker term.
        /// </summary>
        public Flowable ProcessSingle(Compound exp, Frame cframe, Environment env, Globals globals) {
            bool in_5 = ((exp == Compound.nil || (exp.cdr != Compound.nil)));
            if (!in_5) {
                return UnwrapSingleFunctor(exp.car, cframe, env, globals);
            }
            else { 
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// A term that wfeFunctorCheckExpression does not accept for ParamListMarker ends the match
        /// with the empty stream.
        /// </summary>
        public Flowable UnwrapSingleFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
            exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ReflectionHelperSymbols.ParamListMarker);
            if ((exp != null)) {
                return BindSegmentTail(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Passes the same list as exp and iseg; BindSegmentFrame reads only exp.
        /// </summary>
        public Flowable BindSegmentTail(Compound exp, Frame cframe, Environment env, Globals globals) {
            return BindSegmentFrame(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Binds Indexes to all arguments of the ParamListMarker term as one segment. An empty
        /// parameter list still matches and gives an empty segment.
        /// </summary>
        public Flowable BindSegmentFrame(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            return cframe = cframe.addBinding(new Binding(ReflectionHelperSymbols.Indexes, (Flowable)new SegmentAtom(exp, Compound.nil)));
        }
        /// <summary>
        /// Matches the DotMarker term through UnwrapHead, then uses label 8 to bind Ref on each
        /// resulting frame. c[0] keeps exp as it was before unwrapping, so Ref gets the whole
        /// DotMarker term rather than its arguments.
        /// </summary>
        public Flowable EvaluateHead(Sexp exp, Frame cframe, Environment env, Globals globals) {
            Flowable f = null;
            f = this.UnwrapHead(exp, cframe, env, globals);
            Flowable head = f;
            ClosureAtom self = this;
            int label = 8;
            object[] c = new object[3];
            c[0] = exp;
            c[1] = env;
            c[2] = globals;
            return head.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(self, label, c));
        }
        /// <summary>
        /// Always succeeds; the term is bound under Ref exactly as captured by EvaluateHead.
        /// </summary>
        public Flowable BindValue(Sexp exp, Frame cframe, Environment env, Globals globals) {
            cframe = cframe.addBinding(new Binding(ReflectionHelperSymbols.Ref, (Flowable)exp));
            return cframe;
        }
        public Flowable UnwrapHead(Sexp exp, Frame cframe, Environment env, Globals globals) {
            // Only a term accepted for DotMarker continues; its cdr holds the object and member
            // parts.
            exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ReflectionHelperSymbols.DotMarker);
            if ((exp != null)) {
                return BindPairHead(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// The DotMarker term needs exactly two arguments: the first binds Obj, and the second must
        /// be an IdMarker term. (o (IdMarker f)) matches, while (o) and (o x y) give the empty
        /// stream.
        /// </summary>
        public Flowable BindPairHead(Compound exp, Frame cframe, Environment env, Globals globals) {
            bool in_6 = (exp != Compound.nil);
            if (in_6) {
                cframe = cframe.addBinding(new Binding(ReflectionHelperSymbols.Obj, (Flowable)exp.car));
                exp = exp.cdr;
            }
            else { 
                return KStream.theEmptyStream;
            }
            in_6 = ((exp == Compound.nil || (exp.cdr != Compound.nil)));
            if (!in_6) {
                return UnwrapPair(exp.car, cframe, env, globals);
            }
            else { 
                return KStream.theEmptyStream;
            }
        }
        public Flowable UnwrapPair(Sexp exp, Frame cframe, Environment env, Globals globals) {
            // The member part must be accepted as an IdMarker term before its single argument is
            // bound.
            exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ReflectionHelperSymbols.IdMarker);
            if ((exp != null)) {
                return BindLastArg(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// The IdMarker term must hold exactly one argument, which is bound to Field. No arguments,
        /// or more than one, means no match.
        /// </summary>
        public Flowable BindLastArg(Compound exp, Frame cframe, Environment env, Globals globals) {
            bool in_7 = ((exp == Compound.nil || (exp.cdr != Compound.nil)));
            if (!in_7) {
                cframe = cframe.addBinding(new Binding(ReflectionHelperSymbols.Field, (Flowable)exp.car));
                return cframe;
            }
            else { 
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Body for closureid 2. It first runs UseRule on the rules-manager global with a
        /// two-element list and forces all of its solutions. It then returns ScMethodCall on the
        /// helpers global, applied to ReflectionHelperName, a member name chosen by IsSet, the
        /// ArrowRes result of Obj, Field, Value, and the ArrowRes result of Indexes appended at the
        /// end.
        /// </summary>
        public Flowable ExecuteConditional(Environment env, Globals globals) {
            Flowable f4 = Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(ReflectionHelperSymbols.UseRule, env.lookupVariable(ReflectionHelperSymbols.SelectiveRulesManagerGlobal));
            // The list is built once and kept in the static CachedCompoundH. Later calls, and any
            // other reader of that field, share the same instance.
            Compound compound = ((ReflectionConstants.CachedCompoundH != null) ? ReflectionConstants.CachedCompoundH : new Compound(ReflectionConstants.StatementKeyword, new Compound(ReflectionConstants.CastingRulesMessage, Compound.nil)));
            ReflectionConstants.CachedCompoundH = compound;
            // Forced to completion before the member call is built; its result is discarded.
            f4.apply(compound, null, globals).forceAllSolutions();
            // Any IsSet head other than Globals.FALSE selects SetMemberName. Only FALSE selects
            // LetMemberName.
            return Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(ReflectionHelperSymbols.ScMethodCall, env.lookupVariable(ReflectionHelperSymbols.HelpersGlobal)).apply(env.lookupVariable(ReflectionHelperSymbols.ReflectionHelperName).crossCons(((env.lookupVariable(ReflectionHelperSymbols.IsSet).getHead() != Globals.FALSE) ? (Flowable)ReflectionConstants.SetMemberName : ReflectionConstants.LetMemberName).crossCons(env.lookupVariable(ReflectionHelperSymbols.ArrowRes).apply(env.lookupVariable(ReflectionHelperSymbols.Obj).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(ReflectionHelperSymbols.Field).crossCons(env.lookupVariable(ReflectionHelperSymbols.Value).crossCons(env.lookupVariable(ReflectionHelperSymbols.ArrowRes).apply(env.lookupVariable(ReflectionHelperSymbols.Indexes).crossCons(Compound.nil), null, globals).crossAppend(Compound.nil)))))), null, globals);
        }
        /// <summary>
        /// Pattern for closureid 1: (isSet outer value). outer is a CallMarker term whose first
        /// argument is an inner CallMarker term and whose second is a ParamListMarker term. The
        /// inner term holds a DotMarker term (obj, IdMarker term with fieldName) plus its own
        /// ParamListMarker term. It binds IsSet, Obj, FieldName, Indexes1 for the inner list,
        /// Indexes2 for the outer list, and Value.
        /// </summary>
        public Flowable ExpandPairs(Compound exp, Environment env, Globals globals) {
            Frame frame = PairFrame.nil;
            bool in_8 = (exp != Compound.nil);
            if (in_8) {
                frame = frame.addBinding(new Binding(ReflectionHelperSymbols.IsSet, (Flowable)exp.car));
                exp = exp.cdr;
            }
            else { 
                return KStream.theEmptyStream;
            }
            in_8 = (exp != Compound.nil);
            if (in_8) {
                // Labels 4, 5 and 6 resume matching after each step that can yield several frames.
                // Label 6 finishes this rule by binding Value.
                Flowable unwrapped = this.UnwrapFirst(exp.car, frame, env, globals);
                ClosureAtom self = this;
                int label = 6;
                object[] c = new object[3];
                c[0] = exp.cdr;
                c[1] = env;
                c[2] = globals;
                return unwrapped.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(self, label, c));
            }
            else { 
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Requires exactly one argument after the outer call term and binds it to Value; () or two
        /// or more arguments fail.
        /// </summary>
        public Flowable BindFirstFrame(Compound exp, Frame cframe, Environment env, Globals globals) {
            bool in_9 = ((exp == Compound.nil || (exp.cdr != Compound.nil)));
            if (!in_9) {
                cframe = cframe.addBinding(new Binding(ReflectionHelperSymbols.Value, (Flowable)exp.car));
                return cframe;
            }
            else { 
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// The outer term must be accepted for CallMarker; its arguments go to ProcessFirst.
        /// </summary>
        public Flowable UnwrapFirst(Sexp exp, Frame cframe, Environment env, Globals globals) {
            exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ReflectionHelperSymbols.CallMarker);
            if ((exp != null)) {
                return ProcessFirst(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// The outer call's first argument is matched as the inner call. Label 5 then checks the
        /// outer call's remaining arguments on each frame.
        /// </summary>
        public Flowable ProcessFirst(Compound exp, Frame cframe, Environment env, Globals globals) {
            bool in_10 = (exp != Compound.nil);
            if (in_10) {
                Flowable unwrapped = this.UnwrapRestHead(exp.car, cframe, env, globals);
                ClosureAtom self = this;
                int label = 5;
                object[] c = new object[3];
                c[0] = exp.cdr;
                c[1] = env;
                c[2] = globals;
                return unwrapped.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(self, label, c));
            }
            else { 
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// The outer call must have exactly one argument after the inner call, and that argument
        /// must be a ParamListMarker term.
        /// </summary>
        public Flowable ProcessPairTail(Compound exp, Frame cframe, Environment env, Globals globals) {
            bool in_11 = ((exp == Compound.nil || (exp.cdr != Compound.nil)));
            if (!in_11) {
                return UnwrapPairFirst(exp.car, cframe, env, globals);
            }
            else { 
                return KStream.theEmptyStream;
            }
        }
        public Flowable UnwrapPairFirst(Sexp exp, Frame cframe, Environment env, Globals globals) {
            // Arguments of this outer ParamListMarker term become Indexes2.
            exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ReflectionHelperSymbols.ParamListMarker);
            if ((exp != null)) {
                return BindRestTail(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Passes the same list as exp and iseg; BindRestFrame reads only exp.
        /// </summary>
        public Flowable BindRestTail(Compound exp, Frame cframe, Environment env, Globals globals) {
            return BindRestFrame(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Binds Indexes2 as a segment of the outer parameter list; an empty list still matches.
        /// </summary>
        public Flowable BindRestFrame(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            return cframe = cframe.addBinding(new Binding(ReflectionHelperSymbols.Indexes2, (Flowable)new SegmentAtom(exp, Compound.nil)));
        }
        /// <summary>
        /// The inner term must itself be accepted for CallMarker.
        /// </summary>
        public Flowable UnwrapRestHead(Sexp exp, Frame cframe, Environment env, Globals globals) {
            exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ReflectionHelperSymbols.CallMarker);
            if ((exp != null)) {
                return EvaluateRestHead(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// The inner call's first argument is matched by EvaluatePairHead, and label 4 checks the
        /// inner call's remaining arguments. Unlike EvaluateHead, this path binds no Ref.
        /// </summary>
        public Flowable EvaluateRestHead(Compound exp, Frame cframe, Environment env, Globals globals) {
            bool in_12 = (exp != Compound.nil);
            if (in_12) {
                Flowable evaluated = this.EvaluatePairHead(exp.car, cframe, env, globals);
                ClosureAtom self = this;
                int label = 4;
                object[] c = new object[3];
                c[0] = exp.cdr;
                c[1] = env;
                c[2] = globals;
                return evaluated.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(self, label, c));
            }
            else { 
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// The inner call must have exactly one argument after its head, and that argument must be
        /// a ParamListMarker term.
        /// </summary>
        public Flowable ProcessPairHead(Compound exp, Frame cframe, Environment env, Globals globals) {
            bool in_13 = ((exp == Compound.nil || (exp.cdr != Compound.nil)));
            if (!in_13) {
                return UnwrapPairHead(exp.car, cframe, env, globals);
            }
            else { 
                return KStream.theEmptyStream;
            }
        }
        public Flowable UnwrapPairHead(Sexp exp, Frame cframe, Environment env, Globals globals) {
            // Arguments of this inner ParamListMarker term become Indexes1.
            exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ReflectionHelperSymbols.ParamListMarker);
            if ((exp != null)) {
                return BindPairTail(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Passes the same list as exp and iseg; BindPairFrame reads only exp.
        /// </summary>
        public Flowable BindPairTail(Compound exp, Frame cframe, Environment env, Globals globals) {
            return BindPairFrame(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Binds Indexes1 as a segment of the inner parameter list; an empty list still matches.
        /// </summary>
        public Flowable BindPairFrame(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            return cframe = cframe.addBinding(new Binding(ReflectionHelperSymbols.Indexes1, (Flowable)new SegmentAtom(exp, Compound.nil)));
        }
        /// <summary>
        /// Only a term accepted for DotMarker continues to the object and member checks.
        /// </summary>
        public Flowable EvaluatePairHead(Sexp exp, Frame cframe, Environment env, Globals globals) {
            exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ReflectionHelperSymbols.DotMarker);
            if ((exp != null)) {
                return BindNextPair(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Same shape check as BindPairHead: exactly two arguments. The first binds Obj, and the
        /// second must be an IdMarker term.
        /// </summary>
        public Flowable BindNextPair(Compound exp, Frame cframe, Environment env, Globals globals) {
            bool in_14 = (exp != Compound.nil);
            if (in_14) {
                cframe = cframe.addBinding(new Binding(ReflectionHelperSymbols.Obj, (Flowable)exp.car));
                exp = exp.cdr;
            }
            else { 
                return KStream.theEmptyStream;
            }
            in_14 = ((exp == Compound.nil || (exp.cdr != Compound.nil)));
            if (!in_14) {
                return UnwrapNextPair(exp.car, cframe, env, globals);
            }
            else { 
                return KStream.theEmptyStream;
            }
        }
        public Flowable UnwrapNextPair(Sexp exp, Frame cframe, Environment env, Globals globals) {
            // The member part must be accepted as an IdMarker term.
            exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ReflectionHelperSymbols.IdMarker);
            if ((exp != null)) {
                return BindNextValue(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// The IdMarker term must hold exactly one argument, which is bound to FieldName.
        /// </summary>
        public Flowable BindNextValue(Compound exp, Frame cframe, Environment env, Globals globals) {
            bool in_15 = ((exp == Compound.nil || (exp.cdr != Compound.nil)));
            if (!in_15) {
                cframe = cframe.addBinding(new Binding(ReflectionHelperSymbols.FieldName, (Flowable)exp.car));
                return cframe;
            }
            else { 
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Body for closureid 1, read from the inside out. Cast receives the ArrowRes result of Obj
        /// and ConstructorKeyword applied to the cached list. ValInArrayKeyword indexes that with
        /// the ArrowRes result of Indexes1, then again with that of Indexes2. AssignKeyword finally
        /// receives the indexed result and Value.
        /// </summary>
        public Flowable ExecuteSequence(Environment env, Globals globals) {
            // Shared static cache: the one-element list is created on first use and reused by
            // every later call.
            Compound compound = ((ReflectionConstants.CachedCompoundG != null) ? ReflectionConstants.CachedCompoundG : new Compound(ReflectionConstants.DynamicKeyword, Compound.nil));
            ReflectionConstants.CachedCompoundG = compound;
            return env.lookupVariable(ReflectionHelperSymbols.AssignKeyword).apply(env.lookupVariable(ReflectionHelperSymbols.ValInArrayKeyword).apply(env.lookupVariable(ReflectionHelperSymbols.ValInArrayKeyword).apply(env.lookupVariable(ReflectionHelperSymbols.CastKeyword).apply(env.lookupVariable(ReflectionHelperSymbols.ArrowRes).apply(env.lookupVariable(ReflectionHelperSymbols.Obj).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(ReflectionHelperSymbols.ConstructorKeyword).apply(compound, null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(ReflectionHelperSymbols.ArrowRes).apply(env.lookupVariable(ReflectionHelperSymbols.Indexes1).crossCons(Compound.nil), null, globals).crossAppend(Compound.nil)), null, globals).crossCons(env.lookupVariable(ReflectionHelperSymbols.ArrowRes).apply(env.lookupVariable(ReflectionHelperSymbols.Indexes2).crossCons(Compound.nil), null, globals).crossAppend(Compound.nil)), null, globals).crossCons(env.lookupVariable(ReflectionHelperSymbols.Value).crossCons(Compound.nil)), null, globals);
        }
        /// <summary>
        /// Pattern for closureid 0: (isSet dotWith value). dotWith is a DotWithMarker term with one
        /// argument, which is bound to Id. Label 1 filters the frames through TestNotFalse, so the
        /// rule matches only while that guard holds. Label 2 then binds Value on each frame that
        /// survives.
        /// </summary>
        public Flowable ExpandArgs(Compound exp, Environment env, Globals globals) {
            Frame frame = PairFrame.nil;
            bool in_16 = (exp != Compound.nil);
            if (in_16) {
                frame = frame.addBinding(new Binding(ReflectionHelperSymbols.IsSet, (Flowable)exp.car));
                exp = exp.cdr;
            }
            else { 
                return KStream.theEmptyStream;
            }
            in_16 = (exp != Compound.nil);
            if (in_16) {
                Flowable tested = this.EvaluateTest(exp.car, frame, env, globals);
                ClosureAtom self = this;
                int label = 1;
                // The guard step needs only env and globals, so this state has two slots. Call
                // case 1 reads env from state[0] and globals from state[1].
                object[] c = new object[2];
                c[0] = env;
                c[1] = globals;
                Flowable filtered = tested.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(self, label, c));
                ClosureAtom self2 = this;
                int label2 = 2;
                // Three slots, matching case 2: the remaining args, env and globals.
                object[] c2 = new object[3];
                c2[0] = exp.cdr;
                c2[1] = env;
                c2[2] = globals;
                return filtered.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(self2, label2, c2));
            }
            else { 
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Requires exactly one argument after the DotWithMarker term and binds it to Value.
        /// </summary>
        public Flowable BindArgValue(Compound exp, Frame cframe, Environment env, Globals globals) {
            bool in_17 = ((exp == Compound.nil || (exp.cdr != Compound.nil)));
            if (!in_17) {
                cframe = cframe.addBinding(new Binding(ReflectionHelperSymbols.Value, (Flowable)exp.car));
                return cframe;
            }
            else { 
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Guard for closureid 0. It applies IsEmptySegment to a one-element list holding the value
        /// of WithExpressionStackGlobal, then inverts the head of the result. A head other than
        /// FALSE gives Globals.FALSE, and FALSE gives Globals.TRUE.
        /// </summary>
        public Flowable TestNotFalse(Environment env, Globals globals) {
            return (((env.lookupVariable(ReflectionHelperSymbols.IsEmptySegment).apply(env.lookupVariable(ReflectionHelperSymbols.WithExpressionStackGlobal).crossCons(Compound.nil), null, globals).getHead() != Globals.FALSE)) ? Globals.FALSE : Globals.TRUE);
        }
        /// <summary>
        /// Extra step kept so the guard and its continuation sit after matching; it adds no
        /// bindings of its own.
        /// </summary>
        public Flowable EvaluateTest(Sexp exp, Frame cframe, Environment env, Globals globals) {
            return UnwrapTest(exp, cframe, env, globals);
        }
        public Flowable UnwrapTest(Sexp exp, Frame cframe, Environment env, Globals globals) {
            // The term must be accepted for DotWithMarker; its arguments go to BindTestTail.
            exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ReflectionHelperSymbols.DotWithMarker);
            if ((exp != null)) {
                return BindTestTail(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// The DotWithMarker term must hold exactly one argument, which is bound to Id.
        /// </summary>
        public Flowable BindTestTail(Compound exp, Frame cframe, Environment env, Globals globals) {
            bool in_18 = ((exp == Compound.nil || (exp.cdr != Compound.nil)));
            if (!in_18) {
                cframe = cframe.addBinding(new Binding(ReflectionHelperSymbols.Id, (Flowable)exp.car));
                return cframe;
            }
            else { 
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Body for closureid 0. It calls ScSetMemberFromReflection with IsSet, then the DotMarker
        /// variable applied to the result of GetFirstElementFromWithExpressionStack together with
        /// Id, then Value. Here DotMarker is looked up and applied as a function, not used as a
        /// functor marker.
        /// </summary>
        public Flowable ExecuteAppend(Environment env, Globals globals) {
            return env.lookupVariable(ReflectionHelperSymbols.ScSetMemberFromReflection).apply(env.lookupVariable(ReflectionHelperSymbols.IsSet).crossCons(env.lookupVariable(ReflectionHelperSymbols.DotMarker).apply(env.lookupVariable(ReflectionHelperSymbols.GetFirstElementFromWithExpressionStack).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(ReflectionHelperSymbols.Id).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(ReflectionHelperSymbols.Value).crossCons(Compound.nil))), null, globals);
        }
        /// <summary>
        /// Continuation dispatcher for every GenericInternalFunction this class creates. Labels 12,
        /// 11, 7 and 3 run a rule body on one matched frame, extending the closure's env field.
        /// Labels 10, 9, 8, 6, 5, 4 and 2 continue matching with arg as the current frame. Labels 1
        /// and 0 implement the guard for closureid 0. A label with no case returns null.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
            Flowable rslt = null;
            switch (label) {
            case 12:
                // arg.getHead() is the matched frame. The extended environment goes through the
                // static InternalFunction.addjoinresult and is passed on at once. For body labels,
                // state[0] holds only globals.
                Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((Frame)arg.getHead()));
                rslt = RunAndCollect(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Globals)(state[0])));
                break;
            case 11:
                Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((Frame)arg.getHead()));
                rslt = ExecuteConditional(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Globals)(state[0])));
                break;
            case 10:
                // state holds the arguments left after the matched term, then env and globals, as
                // packed by the step that created this continuation.
                rslt = BindSingleElement(((Compound)(state[0])), ((Frame)arg), ((Environment)(state[1])), ((Globals)(state[2])));
                break;
            case 9:
                rslt = ProcessSingle(((Compound)(state[0])), ((Frame)arg), ((Environment)(state[1])), ((Globals)(state[2])));
                break;
            case 8:
                // state[0] is the DotMarker term before unwrapping, so Ref binds the whole term.
                rslt = BindValue(((Sexp)(state[0])), ((Frame)arg), ((Environment)(state[1])), ((Globals)(state[2])));
                break;
            case 7:
                Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((Frame)arg.getHead()));
                rslt = ExecuteSequence(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Globals)(state[0])));
                break;
            case 6:
                rslt = BindFirstFrame(((Compound)(state[0])), ((Frame)arg), ((Environment)(state[1])), ((Globals)(state[2])));
                break;
            case 5:
                rslt = ProcessPairTail(((Compound)(state[0])), ((Frame)arg), ((Environment)(state[1])), ((Globals)(state[2])));
                break;
            case 4:
                rslt = ProcessPairHead(((Compound)(state[0])), ((Frame)arg), ((Environment)(state[1])), ((Globals)(state[2])));
                break;
            case 3:
                Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((Frame)arg.getHead()));
                rslt = ExecuteAppend(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Globals)(state[0])));
                break;
            case 2:
                rslt = BindArgValue(((Compound)(state[0])), ((Frame)arg), ((Environment)(state[1])), ((Globals)(state[2])));
                break;
            case 1:
                Flowable f2 = null;
                // The guard runs in the env captured in state[0], extended with this frame, not in
                // the closure's env field.
                f2 = TestNotFalse(((Environment)(state[0])).adjoin(((Frame)arg)), ((Globals)(state[1])));
                // Empty means no match. A singleton is tested directly. Anything else is filtered
                // element by element through label 0.
                bool in_1 = (f2 == KStream.theEmptyStream);
                if (in_1) {
                    rslt = KStream.theEmptyStream;
                }
                else { 
                    in_1 = f2.isSingletonStream();
                    if (in_1) {
                        in_1 = (f2 != Globals.FALSE);
                        if (in_1) {
                            // Guard held, so the frame itself is the single result and flows on to
                            // label 2.
                            return arg;
                        }
                        else { 
                            rslt = KStream.theEmptyStream;
                        }
                    }
                    else { 
                        // This flatmaps over f2. Label 0
                        // would pass state[0] (the frame) through for each non-FALSE
                        // element.
                        Flowable f = f2;
                        ClosureAtom self = this;
                        int label2 = 0;
                        object[] c = new object[1];
                        c[0] = arg;
                        return f.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(self, label2, c));
                    }
                }
                break;
            // Pass-through step: any non-FALSE arg yields the captured frame, and FALSE yields
            // nothing.
            case 0:
                bool in_2 = (arg != Globals.FALSE);
                if (in_2) {
                    // state[0] is the frame captured by case 1, returned as the result for this
                    // element.
                    rslt = ((Flowable)(state[0]));
                }
                else { 
                    return KStream.theEmptyStream;
                }
                break;
            }
            return rslt;
        }
        /// <summary>
        /// Chooses the rule in apply. With any value outside 0 to 3 no case matches, f4 stays null,
        /// and apply returns null.
        /// </summary>
        public int closureid = 0;

        /// <summary>
        /// globals is not stored. Only env goes to the base, and the bodies and call read it back
        /// through the env field.
        /// </summary>
        public RuleClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) : 
                base(env) {
            closureid = cid;
        }
        /// <summary>
        /// exp selects the mode: CallXOperator asks for every matching frame, while any other value
        /// runs the body once on the first frame. Example with closureid 2 and args that do not
        /// match: exp=CallXOperator gives the empty stream, a symbol exp is returned unchanged, and
        /// any other exp throws OutOfTheLanguageException.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Globals globals) {
            Flowable rslt = null;
            Flowable f4 = null;
            bool in_3 = false;
            switch (closureid) {
            case 3:
                f4 = BindFirstTwo(args, env, globals);
                in_3 = (f4 == KStream.theEmptyStream);
                if (!in_3) {
                    in_3 = (exp == ReflectionHelperSymbols.CallXOperator);
                    if (!in_3) {
                        // Only the head frame is used; any further frames in f4 are never
                        // evaluated on this path.
                        rslt = RunAndCollect(env.adjoin(((Frame)f4.getHead())), globals);
                    }
                    else { 
                        Flowable f3 = f4;
                        ClosureAtom self = this;
                        int label = 12;
                        object[] c = new object[1];
                        c[0] = globals;
                        // Label 12 runs RunAndCollect once per frame. Only globals is captured,
                        // because env is read from the field.
                        rslt = f3.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(self, label, c));
                    }
                }
                break;
            case 2:
                f4 = EvaluateRest(args, env, globals);
                in_3 = (f4 == KStream.theEmptyStream);
                if (!in_3) {
                    in_3 = (exp == ReflectionHelperSymbols.CallXOperator);
                    if (!in_3) {
                        // Only the first matched frame reaches ExecuteConditional, so UseRule runs
                        // once.
                        rslt = ExecuteConditional(env.adjoin(((Frame)f4.getHead())), globals);
                    }
                    else { 
                        Flowable f2 = f4;
                        ClosureAtom self = this;
                        int label = 11;
                        object[] c = new object[1];
                        c[0] = globals;
                        // Label 11 runs ExecuteConditional per frame, which repeats the forced
                        // UseRule call for each frame.
                        rslt = f2.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(self, label, c));
                    }
                }
                break;
            case 1:
                f4 = ExpandPairs(args, env, globals);
                in_3 = (f4 == KStream.theEmptyStream);
                if (!in_3) {
                    in_3 = (exp == ReflectionHelperSymbols.CallXOperator);
                    if (!in_3) {
                        // Direct path: ExecuteSequence runs once with the first frame's bindings.
                        rslt = ExecuteSequence(env.adjoin(((Frame)f4.getHead())), globals);
                    }
                    else { 
                        Flowable f = f4;
                        ClosureAtom self = this;
                        int label = 7;
                        object[] c = new object[1];
                        c[0] = globals;
                        // Label 7 runs ExecuteSequence once per matched frame.
                        rslt = f.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(self, label, c));
                    }
                }
                break;
            case 0:
                f4 = ExpandArgs(args, env, globals);
                in_3 = (f4 == KStream.theEmptyStream);
                if (!in_3) {
                    in_3 = (exp == ReflectionHelperSymbols.CallXOperator);
                    if (!in_3) {
                        // Frames reaching here have already passed the guard inside ExpandArgs.
                        rslt = ExecuteAppend(env.adjoin(((Frame)f4.getHead())), globals);
                    }
                    else { 
                        Flowable f = f4;
                        ClosureAtom self = this;
                        int label = 3;
                        object[] c = new object[1];
                        c[0] = globals;
                        // Label 3 runs ExecuteAppend once per frame that survived the guard.
                        rslt = f.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(self, label, c));
                    }
                }
                break;
            }
            // This failure check runs after the switch for every id. For an unknown id f4 is null,
            // so the test is false and rslt stays null.
            in_3 = (f4 == KStream.theEmptyStream);
            if (in_3) {
                in_3 = (exp != ReflectionHelperSymbols.CallXOperator);
                if (!in_3) {
                    rslt = KStream.theEmptyStream;
                }
                else { 
                    in_3 = (exp is SymbolAtom);
                    if (in_3) {
                        // A symbol that does not match is returned unevaluated as the result.
                        rslt = exp;
                    }
                    else {
                        // A non-symbol, non-CallXOperator exp with no match cannot be handled by
                        // this rule and raises OutOfTheLanguageException.
                        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                    }
                }
            }
            return rslt;
        }
        /// <summary>
        /// Rebinds the same rule to a new environment. The constructor does not read its globals
        /// argument, so passing null changes nothing.
        /// </summary>
        public override ClosureAtom getcopy(Environment env) {
            return new RuleClosure(this.closureid, env, null);
        }
    }
}
