/*
 * Implements two rewrite rules as one closure: apply picks a rule by closureid, binds its single
 * argument to SymbolCatalog.Expression, then matches that expression against a fixed call shape
 * and, on success, builds a replacement expression from keyword functions looked up in the
 * environment. Matching runs as a chain of small methods that each check one functor or list shape
 * and extend a Frame; a failed step yields KStream.theEmptyStream, and a failed overall match
 * makes the expansion return Compound.nil. Steps that continue over the remaining operands go
 * through flatmap with a GenericInternalFunction whose label routes back into call, which resumes
 * the chain with the frame built so far. Rule 1 uses labels 3 and 2, rule 0 uses labels 1 and 0.
 */
namespace Zenletia.VBUpgrade.Closures12 {
    /// <summary>
    /// Serializable closure atom whose behaviour is chosen by closureid: 1 selects the rule that
    /// expands into a cast over a ValInArrayKeyword call, 0 the rule whose pattern requires an
    /// IdType naming VbFunctionMap.GetRowsName; the captured environment comes from the ClosureAtom
    /// base.
    /// </summary>
    [System.Serializable()]
    public class ExpansionClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        /// <summary>
        /// Accepts the argument list only when it holds exactly one element, and binds that element
        /// to SymbolCatalog.Expression in a fresh frame; for (x) it returns a frame with Expression
        /// bound to x, while () or (x y) give theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Starting from the empty PairFrame means the result holds only the Expression binding
            // and none of the caller's bindings.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame iframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Both checks are needed: the first rejects an empty list, the second rejects lists
            // with more than one element.
            if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                iframe = iframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Expression, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                // The frame itself is returned as the Flowable; apply compares it with
                // theEmptyStream and takes getHead to recover the frame.
                return iframe;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Entry point used by apply for closureid 1; env must already contain the Expression
        /// binding made by BindSingleArgument.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandFromEnvironment(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return ExpandWithEnvironment(env, globals);
        }
        
        /// <summary>
        /// Matches the bound expression against (CallType (DotType f x) (ParamListType i) ...) and,
        /// on success, returns CastKeyword applied to a ValInArrayKeyword call on ArrowRes(f) and
        /// ArrowRes(i), followed by a ConstructorKeyword call on the cached one-element list; a
        /// failed match returns Compound.nil rather than the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandWithEnvironment(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // getHead takes the first element of whatever is bound to Expression, so only that
            // first expression is matched.
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp vExp = env.lookupVariable(SymbolCatalog.Expression).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable tRes7 = null;
            // Matching starts from an empty frame; FieldsRef, ItemRef and Flag are added by the
            // match chain.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame iframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // The assignment inside the condition keeps the match stream so its first frame can be
            // adjoined below; if the stream held several frames, only the first would be used.
            if (((tRes7 = MatchBodyPattern(vExp, iframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                // Reassigning env puts the matched bindings in front, so the lookups below find
                // FieldsRef and ItemRef, while keywords such as CastKeyword, which the match frame
                // does not bind, resolve from outer frames.
                env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(tRes7.getHead())));
                // CompoundSlot001 is a static on VbFunctionMap, built on the first successful
                // expansion and then reused by every later one, across all instances.
                if ((VbFunctionMap.CompoundSlot001 == null)) {
                    VbFunctionMap.CompoundSlot001 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VbFunctionMap.OracleFieldName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                }
                // Built inside out: each lookupVariable(...).apply receives a list made with
                // crossCons onto Compound.nil, with null as the exp argument. For a match binding
                // f and i the result is Cast(ValInArray(ArrowRes(f), ArrowRes(i)),
                // Constructor((OracleFieldName))).
                return env.lookupVariable(SymbolCatalog.CastKeyword).apply(env.lookupVariable(SymbolCatalog.ValInArrayKeyword).apply(env.lookupVariable(SymbolCatalog.ArrowRes).apply(env.lookupVariable(SymbolCatalog.FieldsRef).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.ArrowRes).apply(env.lookupVariable(SymbolCatalog.ItemRef).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.ConstructorKeyword).apply(VbFunctionMap.CompoundSlot001, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
            }
            else {
                // Compound.nil means no rewrite; apply does not enter its fallback here because
                // the argument binding itself succeeded.
                return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            }
        }
        
        /// <summary>
        /// First match step for rule 1: checks exp with wfeFunctorCheckExpression against
        /// SymbolCatalog.CallType; a non-null result is cast to Compound and its cdr, the operands,
        /// goes to MatchBodyElements.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBodyPattern(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // exp is overwritten with the helper's result, so the cast below applies to what the
            // helper returned, not to the original argument.
            if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.CallType)) != null)) {
                return MatchBodyElements(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Matches the first operand with MatchThirdPattern and continues over the rest through
        /// flatmap, so each frame from the first step reaches call with label 3 together with the
        /// remaining operands, env and globals. An empty operand list fails at once.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBodyElements(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable tRes6 = MatchThirdPattern(exp.car, cframe, env, globals);
                ExpansionClosure tRes8 = this;
                // Label 3 makes call continue with MatchTailElements.
                int tRes9 = 3;
                // State layout read back by call: [0] the remaining operands, [1] env, [2]
                // globals; the frame arrives as call's arg.
                object[] tRes10 = new object[3];
                tRes10[0] = exp.cdr;
                tRes10[1] = env;
                tRes10[2] = globals;
                return tRes6.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(tRes8, tRes9, tRes10));
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Second operand step for rule 1: the next operand must be a ParamListType form with
        /// exactly one element, which is bound to ItemRef, and the operands after it go via label 2
        /// to MatchSegmentTail. An empty remainder fails, so the call needs at least two operands.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTailElements(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable tRes21 = MatchSecondPattern(exp.car, cframe, env, globals);
                ExpansionClosure tRes22 = this;
                // Label 2 routes to MatchSegmentTail in call.
                int tRes23 = 2;
                object[] tRes24 = new object[3];
                tRes24[0] = exp.cdr;
                tRes24[1] = env;
                tRes24[2] = globals;
                return tRes21.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(tRes22, tRes23, tRes24));
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Last step of rule 1: whatever operands remain, none included, are accepted.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return BindSegmentTail(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Binds Flag to a SegmentAtom wrapping the remaining list with a nil tail and returns the
        /// extended frame; it never fails, so after (ParamListType c) alone Flag holds an empty
        /// segment, and after (ParamListType c) d e it holds d e.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return (cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Flag, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))));
        }
        
        /// <summary>
        /// Requires the ParamListType functor and hands its contents to BindSecondElement.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSecondPattern(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ParamListType)) != null)) {
                return BindSecondElement(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Succeeds only for exactly one element, binding it to ItemRef; (ParamListType) and
        /// (ParamListType a b) both fail.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSecondElement(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.ItemRef, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                return cframe;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Requires the DotType functor and hands its operands to BindThirdPairElements.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchThirdPattern(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.DotType)) != null)) {
                return BindThirdPairElements(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Requires exactly two operands and binds only the first to FieldsRef; the second is
        /// accepted without any check, so (DotType f anything) matches.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindThirdPairElements(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp.Length() == 2)) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.FieldsRef, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                return cframe;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Same binding as BindSingleArgument, used by apply for closureid 0: a one-element
        /// argument list becomes a fresh frame with Expression bound to that element, anything else
        /// gives theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandAlternateRule(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame iframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                iframe = iframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Expression, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                return iframe;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Entry point for closureid 0; env must already contain the Expression binding.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandAlternateFromEnvironment(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return ExpandAlternateWithEnvironment(env, globals);
        }
        
        /// <summary>
        /// Matches (CallType (DotType l (IdType GetRowsName)) (ParamListType a...) ...) and on
        /// success builds Cast(Funcall(Dot(ArrowRes(l), Id(s)), ForceArgAndFillOpts(DotType(l,
        /// IdType(s)), a...)), ArrayLiteral(Dimensions(EmptyRange(), EmptyRange()), Object())),
        /// where s is the cached list holding GetRowsName; a failed match returns Compound.nil.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandAlternateWithEnvironment(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp vExp = env.lookupVariable(SymbolCatalog.Expression).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable tRes5 = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame iframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Only the first frame of the match stream is used, as in ExpandWithEnvironment.
            if (((tRes5 = MatchAlternateHead(vExp, iframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                // Adjoining the match frame makes LeftSide, Args and RegisterSymbol visible to the
                // lookups below.
                env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(tRes5.getHead())));
                // CompoundSlot002 is shared the same way as CompoundSlot001, and one instance is
                // passed to both IdKeyword and IdType.
                if ((VbFunctionMap.CompoundSlot002 == null)) {
                    VbFunctionMap.CompoundSlot002 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VbFunctionMap.GetRowsName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                }
                // The Funcall arguments are the DotKeyword call followed by the
                // ForceArgAndFillOpts call, which is attached with crossAppend onto Compound.nil
                // instead of crossCons like every other argument. LeftSide is wrapped in ArrowRes
                // for DotKeyword but passed as it stands to DotType, and Args is passed as the
                // value bound during matching.
                return env.lookupVariable(SymbolCatalog.CastKeyword).apply(
                    env.lookupVariable(SymbolCatalog.FuncallKeyword).apply(
                        env.lookupVariable(SymbolCatalog.DotKeyword).apply(env.lookupVariable(SymbolCatalog.ArrowRes).apply(env.lookupVariable(SymbolCatalog.LeftSide).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.IdKeyword).apply(VbFunctionMap.CompoundSlot002, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)
                            .crossCons(env.lookupVariable(SymbolCatalog.ForceArgAndFillOpts).apply(env.lookupVariable(SymbolCatalog.DotType).apply(env.lookupVariable(SymbolCatalog.LeftSide).crossCons(env.lookupVariable(SymbolCatalog.IdType).apply(VbFunctionMap.CompoundSlot002, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.Args).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)
                    .crossCons(env.lookupVariable(SymbolCatalog.ArrayLiteral).apply(env.lookupVariable(SymbolCatalog.DimensionsKeyword).apply(env.lookupVariable(SymbolCatalog.EmptyRange).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolCatalog.EmptyRange).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.ObjectKeyword).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
            }
            else {
                // As in rule 1, a binding that succeeded but did not match yields Compound.nil,
                // and apply's fallback is not taken.
                return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            }
        }
        
        /// <summary>
        /// First match step for rule 0: requires the CallType functor and passes the operands to
        /// MatchAlternateRest.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAlternateHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.CallType)) != null)) {
                return MatchAlternateRest(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Matches the call's first operand with MatchRestOperand and sends each resulting frame,
        /// with the remaining operands, to call under label 1, which continues in
        /// MatchLeadingElements. An empty operand list fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAlternateRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable tRes4 = MatchRestOperand(exp.car, cframe, env, globals);
                ExpansionClosure tRes6 = this;
                // Label 1 routes to MatchLeadingElements in call.
                int tRes7 = 1;
                object[] tRes8 = new object[3];
                tRes8[0] = exp.cdr;
                tRes8[1] = env;
                tRes8[2] = globals;
                return tRes4.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(tRes6, tRes7, tRes8));
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Second operand step for rule 0: the next operand must be a ParamListType form, whose
        /// contents all go to Args, and the operands after it continue via label 0 to
        /// MatchLeadingSegment. The call therefore needs at least two operands.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLeadingElements(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable tRes26 = MatchLeadingOperand(exp.car, cframe, env, globals);
                ExpansionClosure tRes27 = this;
                // Label 0 routes to MatchLeadingSegment in call.
                int tRes28 = 0;
                object[] tRes29 = new object[3];
                tRes29[0] = exp.cdr;
                tRes29[1] = env;
                tRes29[2] = globals;
                return tRes26.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(tRes27, tRes28, tRes29));
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Last step of rule 0: any remainder, none included, is accepted.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLeadingSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return BindLeadingSegment(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Binds RegisterSymbol to a SegmentAtom of the remaining operands and never fails; with no
        /// operands left the segment is empty.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindLeadingSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return (cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.RegisterSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))));
        }
        
        /// <summary>
        /// ParamListType check for rule 0; unlike rule 1, any number of parameters is accepted,
        /// zero included, because the next step never fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLeadingOperand(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ParamListType)) != null)) {
                return MatchLeadingRest(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Passes the whole parameter list on as the segment to bind.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLeadingRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return BindRestSegment(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Binds Args to a SegmentAtom of the whole parameter list and never fails; for
        /// (ParamListType a b) Args holds a b.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRestSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return (cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Args, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))));
        }
        
        /// <summary>
        /// Requires the DotType functor and hands its operands to BindRestPair.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRestOperand(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.DotType)) != null)) {
                return BindRestPair(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Walks the DotType operands by hand: the first is bound to LeftSide, then exactly one
        /// operand must remain and it must pass MatchRestTail. (DotType l (IdType GetRowsName))
        /// succeeds, while (DotType l) and (DotType l x y) fail.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRestPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // tRes6 serves as the failure flag for both checks in turn.
            bool tRes6 = (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
            if (!tRes6) {
                // LeftSide is bound before the tail is checked; on a later failure only the empty
                // stream is returned, so the extended frame is dropped.
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.LeftSide, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // True when nothing or more than one element remains; both cases reject the pair.
            tRes6 = (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
            if (!tRes6) {
                return MatchRestTail(exp.car, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Requires the IdType functor and hands its contents to CheckRestEmpty.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRestTail(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.IdType)) != null)) {
                return CheckRestEmpty(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Succeeds only when the IdType form holds exactly one element that equalp
        /// VbFunctionMap.GetRowsName, returning the frame unchanged; it adds no binding and is the
        /// only check in either pattern that compares an operand with a fixed value.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckRestEmpty(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(VbFunctionMap.GetRowsName))) {
                return cframe;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Continuation dispatcher for the flatmap steps: state holds the remaining operands, env
        /// and globals as stored by the caller, and arg is the frame produced by the previous step.
        /// Labels 3 and 2 continue rule 1, labels 1 and 0 continue rule 0; any other label returns
        /// null.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable argResult = null;
            switch (label) {
                case 3:
                    argResult = MatchTailElements(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                    break;
                case 2:
                    argResult = MatchSegmentTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                    break;
                case 1:
                    argResult = MatchLeadingElements(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                    break;
                case 0:
                    argResult = MatchLeadingSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                    break;
            }
            return argResult;
        }
        
        /// <summary>
        /// Selects the rule in apply and is carried over by getcopy; the constructor overwrites the
        /// default 0.
        /// </summary>
        public int closureid = 0;
        
        /// <summary>
        /// Passes env to the ClosureAtom base, which apply later reads as env; apply expands only
        /// for cid 0 or 1.
        /// </summary>
        public ExpansionClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : 
                base(env) {
            closureid = cid;
        }
        
        /// <summary>
        /// Binds args to Expression with the rule picked by closureid and, if that works, expands
        /// in the captured env extended with that frame. If args are not a single element, the
        /// fallback examines exp: CallXOperator gives theEmptyStream, another SymbolAtom is
        /// returned unchanged, and anything else raises OutOfTheLanguageException.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable aResult = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable tRes14 = null;
            bool tRes17;
            // For a closureid other than 1 or 0, tRes14 stays null, which differs from
            // theEmptyStream, so the fallback is skipped and null is returned.
            switch (closureid) {
                case 1:
                    tRes14 = BindSingleArgument(args, env, globals);
                    tRes17 = (tRes14 != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
                    if (tRes17) {
                        // env here is the closure's captured environment from the base class, not
                        // one supplied by the caller.
                        aResult = ExpandFromEnvironment(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(tRes14.getHead()))), globals);
                    }
                    break;
                case 0:
                    tRes14 = ExpandAlternateRule(args, env, globals);
                    tRes17 = (tRes14 != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
                    if (tRes17) {
                        aResult = ExpandAlternateFromEnvironment(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(tRes14.getHead()))), globals);
                    }
                    break;
            }
            // Recomputed after the switch so that one fallback serves both rules.
            tRes17 = (tRes14 != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
            if (!tRes17) {
                tRes17 = (exp == SymbolCatalog.CallXOperator);
                if (tRes17) {
                    aResult = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else {
                    bool tRes18 = (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom);
                    if (tRes18) {
                        aResult = exp;
                    }
                    else {
                        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                    }
                }
            }
            return aResult;
        }
        
        /// <summary>
        /// Rebinds the same rule to another environment by creating a new instance with the same
        /// closureid.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
            return new ExpansionClosure(this.closureid, env, null);
        }
    }
}
