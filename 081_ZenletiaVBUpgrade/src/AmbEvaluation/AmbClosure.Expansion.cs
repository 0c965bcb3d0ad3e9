/*
 * Implements, on the partial AmbClosure, pattern-matching and rewriting steps of a rule evaluator
 * that works on streams of solutions. Most matcher methods return the extended Frame itself as a
 * one-solution result on success, or the shared KStream.theEmptyStream on failure, which callers
 * detect by reference comparison. EvaluateWithBindings splits an identifier string at an
 * underscore into TheInterface and TheName. BuildSolutionStream then asks the interfaces manager
 * whether that member access conflicts, and rewrites the dot access if so. EvaluateAssertion reads
 * a Bag form from the current context and may rewrite a property access into a getter call, while
 * EvaluateExistence tests the type of LeftSide.
 */
namespace Zenletia.VBUpgrade.AmbEvaluation {
    using Zenletia.Kablok.Runtime.utils;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.matcher;
    
    
    public partial class AmbClosure : ClosureAtom {
        
        /// <summary>
        /// Acts like an or-clause on a constant that has already been evaluated. Any value other
        /// than Globals.FALSE is returned as the result. FALSE falls through to an IsEqual test of
        /// GetLeftSide applied to IdModule against ItemCompleteName, and that stream is flat-mapped
        /// through a continuation carrying env0 and globals. A symbolic input cannot be decided
        /// here, so it throws.
        /// </summary>
        public Flowable EvaluateConditionalCall(Sexp arg0, Environment env0, Globals globals) {
            if ((arg0.symbolicP() == true)) {
                throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
            }
            if ((arg0 == Globals.FALSE)) {
                return env0.lookupVariable(UpgradeSymbols.IsEqual).apply(env0.lookupVariable(UpgradeSymbols.GetLeftSide).apply(env0.lookupVariable(UpgradeSymbols.IdModule).crossCons(Compound.nil), null, globals).crossCons(env0.lookupVariable(UpgradeSymbols.ItemCompleteName).crossCons(Compound.nil)), null, globals).flatmap(new GenericInternalFunction(this, 18, new object[] {
                                env0,
                                globals}));
            }
            else {
                return arg0;
            }
        }
        
        /// <summary>
        /// Returns the constant unchanged whether it is Globals.FALSE or any other non-symbolic
        /// value; only a symbolic condition is rejected with an exception.
        /// </summary>
        public Flowable ReduceIfNotFalse(Sexp arg0, Environment env0, Globals globals) {
            if ((arg0.symbolicP() == true)) {
                throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
            }
            if ((arg0 == Globals.FALSE)) {
                return Globals.FALSE;
            }
            else {
                return arg0;
            }
        }
        
        /// <summary>
        /// Matches the head of Id against the IdMarker pattern, starting from an empty frame. On
        /// success only the first frame of the solution stream is adjoined, so its TheInterface and
        /// TheName bindings are in scope for BuildSolutionStream. No match gives Compound.nil
        /// rather than an exception.
        /// </summary>
        public Flowable EvaluateWithBindings(Environment env0, Globals globals) {
            Sexp head = env0.lookupVariable(UpgradeSymbols.Id).getHead();
            Flowable result = null;
            Frame initialFrame = PairFrame.nil;
            if ((result = ExpandSexpForms(head, initialFrame, env0, globals)) != KStream.theEmptyStream) {
                env0 = env0.adjoin((Frame)(object)result.getHead());
                return BuildSolutionStream(env0, globals);
            }
            else {
                return Compound.nil;
            }
        }
        
        /// <summary>
        /// Copies ItemType into a new ClassType variable and forces all its solutions. The
        /// interfaces manager then gets ClassType plus the string forms of TheInterface and
        /// TheName; a FALSE head yields Compound.nil. Otherwise MapDot on the mapping table builds
        /// a dot form from ClassType, Id and Self, and that form goes with the interface string to
        /// AdjustConflictingMemberDotAccess, whose result is returned. TheInterface and TheName
        /// must already be bound.
        /// </summary>
        public Flowable BuildSolutionStream(Environment env0, Globals globals) {
            ((Sexp)(env0.defineVariable(UpgradeSymbols.ClassType, env0.lookupVariable(UpgradeSymbols.ItemType)))).forceAllSolutions();
            return (MUtils.the_sexecuting(UpgradeSymbols.IsConflictingInterfaceMemberInvocation, env0.lookupVariable(UpgradeSymbols.InterfacesManager)).apply(env0.lookupVariable(UpgradeSymbols.ClassType).crossCons(env0.lookupVariable(UpgradeSymbols.StringSymbol).apply(env0.lookupVariable(UpgradeSymbols.TheInterface).crossAppend(Compound.nil), null, globals).crossCons(env0.lookupVariable(UpgradeSymbols.StringSymbol).apply(env0.lookupVariable(UpgradeSymbols.TheName).crossAppend(Compound.nil), null, globals).crossCons(Compound.nil))), null, globals).getHead() == Globals.FALSE) ? Compound.nil : MUtils.the_sexecuting(UpgradeSymbols.AdjustConflictingMemberDotAccess, env0.lookupVariable(UpgradeSymbols.InterfacesManager)).apply(MUtils.the_sexecuting(UpgradeSymbols.MapDot, env0.lookupVariable(UpgradeSymbols.MappingTable)).apply(env0.lookupVariable(UpgradeSymbols.ClassType).crossCons(env0.lookupVariable(UpgradeSymbols.Id).crossCons(env0.lookupVariable(UpgradeSymbols.Self).crossCons(Compound.nil))), null, globals).crossCons(env0.lookupVariable(UpgradeSymbols.StringSymbol).apply(env0.lookupVariable(UpgradeSymbols.TheInterface).crossAppend(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);
        }
        
        /// <summary>
        /// First stage of the identifier pattern: the expression must have IdMarker as its functor,
        /// and its argument list is passed on. Any other shape gives the empty stream.
        /// </summary>
        public Flowable ExpandSexpForms(Sexp exp, Frame cframe, Environment env0, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.IdMarker)) != null) {
                return ExpandCompoundForms(((Compound)(exp)).cdr, cframe, env0, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Exactly one argument is required: nil, or a list with two or more elements, fails.
        /// </summary>
        public Flowable ExpandCompoundForms(Compound exp, Frame cframe, Environment env0, Globals globals) {
            if ((exp != Compound.nil && exp.cdr == Compound.nil)) {
                return ExpandStringAtom(exp.car, cframe, env0, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// A non-string argument fails; a string is matched character by character through its
        /// character list.
        /// </summary>
        public Flowable ExpandStringAtom(Sexp exp, Frame cframe, Environment env0, Globals globals) {
            if ((exp is StringAtom)) {
                return ExpandCharList(((StringAtom)(exp)).toCharList(), cframe, env0, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Starts the scan with the segment start and the current position both at the first
        /// character, so TheInterface begins empty.
        /// </summary>
        public Flowable ExpandCharList(Compound exp, Frame cframe, Environment env0, Globals globals) {
            return InterleaveSegments(exp, exp, cframe, env0, globals);
        }
        
        /// <summary>
        /// Scans for the split point. A SegmentAtom running from iseg up to the current position is
        /// bound to TheInterface, and each position is tried with ExpandTail. The first success is
        /// interleaved with a promise that holds the current position, iseg and the frame from
        /// before the binding. For "IFoo_Bar" the scan stops at '_' with TheInterface "IFoo" and
        /// TheName "Bar"; for "_X", TheInterface is empty.
        /// </summary>
        public Flowable InterleaveSegments(Compound exp, Compound iseg, Frame cframe, Environment env0, Globals globals) {
            Frame initialFrame = cframe;
            Flowable result = null;
            SegmentAtom segment = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(UpgradeSymbols.TheInterface, segment));
            while ((exp != Compound.nil)) {
                if ((result = ExpandTail(exp, cframe, env0, globals)) != KStream.theEmptyStream) {
                    return result.interleave(new GenericPromise(this, 17, new object[] {
                                    exp,
                                    iseg,
                                    initialFrame,
                                    env0,
                                    globals}));
                }
                exp = exp.cdr;
                // setEnd mutates the segment object already bound in cframe, so the binding grows
                // with the scan without building a new frame for each character.
                segment.setEnd(exp);
            }
            // Reached only after every position has failed, with exp at nil, where ExpandTail
            // returns the empty stream; a string without an underscore therefore has no solution.
            return ExpandTail(exp, cframe, env0, globals);
        }
        
        /// <summary>
        /// Succeeds only when the current character equals the underscore symbol; the underscore is
        /// skipped, so it belongs to neither TheInterface nor TheName.
        /// </summary>
        public Flowable ExpandTail(Compound exp, Frame cframe, Environment env0, Globals globals) {
            if ((exp != Compound.nil && exp.car.equalp(KnownSymbols.Underscore) == true)) {
                exp = exp.cdr;
            }
            else {
                return KStream.theEmptyStream;
            }
            return BindSegmentTail(exp, exp, cframe, env0, globals);
        }
        
        /// <summary>
        /// Binds TheName to everything after the underscore, a segment ending at nil, and returns
        /// the frame as the single solution. With "A_B_C" split at the first underscore, TheName is
        /// "B_C".
        /// </summary>
        public Flowable BindSegmentTail(Compound exp, Compound iseg, Frame cframe, Environment env0, Globals globals) {
            cframe = cframe.addBinding(new Binding(UpgradeSymbols.TheName, new SegmentAtom(exp, Compound.nil)));
            return cframe;
        }
        
        /// <summary>
        /// Stores the BagExp taken from the current context in Exp, forcing all its solutions. A
        /// rewrite happens only when ActiveXWithGet holds for ExpandedItem and Id and Exp differs
        /// from the DotMarker form of those two; every other case returns Compound.nil. The rewrite
        /// is a funcall of a dot form that joins ResArrow of NewItem with an IdKeyword built from
        /// RenamesLetSetGetProp on ExpandedItem, NewIdName and the get prefix.
        /// </summary>
        public Flowable EvaluateAssertion(Environment env0, Globals globals) {
            ((Sexp)(env0.defineVariable(UpgradeSymbols.Exp, ResolveSolutionEnv(env0, globals)))).forceAllSolutions();
            Flowable matches;
            if ((env0.lookupVariable(UpgradeSymbols.ActiveXWithGet).apply(env0.lookupVariable(UpgradeSymbols.ExpandedItem).crossCons(env0.lookupVariable(UpgradeSymbols.Id).crossCons(Compound.nil)), null, globals).getHead() != Globals.FALSE)) {
                // An equal result means Exp already is that dot access, so matches becomes FALSE
                // and nothing is rewritten.
                if ((env0.lookupVariable(UpgradeSymbols.IsEqual).apply(env0.lookupVariable(UpgradeSymbols.Exp).crossCons(env0.lookupVariable(UpgradeSymbols.DotMarker).apply(env0.lookupVariable(UpgradeSymbols.ExpandedItem).crossCons(env0.lookupVariable(UpgradeSymbols.Id).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).getHead() != Globals.FALSE)) {
                    matches = Globals.FALSE;
                }
                else {
                    matches = Globals.TRUE;
                }
            }
            else {
                matches = Globals.FALSE;
            }
            return (matches.getHead() == Globals.FALSE) ? Compound.nil : env0.lookupVariable(UpgradeSymbols.FuncallKeyword).apply(env0.lookupVariable(UpgradeSymbols.DotKeyword).apply(env0.lookupVariable(UpgradeSymbols.ResArrow).apply(env0.lookupVariable(UpgradeSymbols.NewItem).crossCons(Compound.nil), null, globals).crossCons(env0.lookupVariable(UpgradeSymbols.IdKeyword).apply(env0.lookupVariable(UpgradeSymbols.RenamesLetSetGetProp).apply(env0.lookupVariable(UpgradeSymbols.ExpandedItem).crossCons(env0.lookupVariable(UpgradeSymbols.NewIdName).crossCons(KnownSymbols.GetPrefix.crossCons(Compound.nil))), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals);
        }
        
        /// <summary>
        /// Fetches the current context from ContextTool, which must be a Bag form with two
        /// operands. The match is adjoined to the environment and only BagExp is read back; Flag is
        /// bound but not read here. A context of any other shape throws OutOfTheLanguageException
        /// with the match-case keyword, so callers never receive an empty result.
        /// </summary>
        public Flowable ResolveSolutionEnv(Environment env0, Globals globals) {
            Sexp head = MUtils.the_sexecuting(UpgradeSymbols.GetCurrentContext, env0.lookupVariable(UpgradeSymbols.ContextTool)).apply(Compound.nil, null, globals).getHead();
            Flowable result = null;
            Frame initialFrame = PairFrame.nil;
            if ((result = ExpandBindingForm(head, initialFrame, env0, globals)) != KStream.theEmptyStream) {
                env0 = env0.adjoin((Frame)(object)result.getHead());
                return env0.lookupVariable(UpgradeSymbols.BagExp);
            }
            else {
                throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(KnownSymbols.MatchCaseKeyword);
            }
        }
        
        public Flowable ExpandBindingForm(Sexp exp, Frame cframe, Environment env0, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.Bag)) != null) {
                return BindTwoOperands2(((Compound)(exp)).cdr, cframe, env0, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Length must be exactly 2: the first operand becomes BagExp and the second becomes Flag.
        /// Nil or any other count gives the empty stream.
        /// </summary>
        public Flowable BindTwoOperands2(Compound exp, Frame cframe, Environment env0, Globals globals) {
            if ((exp.Length() == 2)) {
                cframe = cframe.addBinding(new Binding(UpgradeSymbols.BagExp, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(UpgradeSymbols.Flag, exp.car));
                return cframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Looks up the type of LeftSide in the symbol table. Returns TRUE when the interleaved
        /// goal stream is not the empty-stream instance and FALSE otherwise; no bindings from the
        /// match are kept.
        /// </summary>
        public Flowable EvaluateExistence(Environment env0, Globals globals) {
            Sexp head = MUtils.the_sexecuting(UpgradeSymbols.GetType, env0.lookupVariable(UpgradeSymbols.SymbolTable)).apply(env0.lookupVariable(UpgradeSymbols.LeftSide).crossCons(Compound.nil), null, globals).getHead();
            Flowable result = null;
            Frame initialFrame = PairFrame.nil;
            if ((result = InterleaveGoals(head, initialFrame, env0, globals)) != KStream.theEmptyStream) {
                return Globals.TRUE;
            }
            else {
                return Globals.FALSE;
            }
        }
        
        /// <summary>
        /// Tries the TypeMarker goal with FormName in the given frame. Its stream is interleaved
        /// with a deferred promise holding exp and the original frame, not the extended one.
        /// </summary>
        public Flowable InterleaveGoals(Sexp exp, Frame cframe, Environment env0, Globals globals) {
            Frame initialFrame = cframe;
            Flowable result = null;
            result = ExpandFirstGoal(exp, cframe, env0, globals);
            return result.interleave(new GenericPromise(this, 16, new object[] {
                            exp,
                            initialFrame,
                            env0,
                            globals}));
        }
        
        /// <summary>
        /// Passes straight to ExpandGoalCheck, which matches a TypeMarker form whose single
        /// argument is MdiFormName.
        /// </summary>
        public Flowable ExpandGoal(Sexp exp, Frame cframe, Environment env0, Globals globals) {
            return ExpandGoalCheck(exp, cframe, env0, globals);
        }
        
        public Flowable ExpandGoalCheck(Sexp exp, Frame cframe, Environment env0, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.TypeMarker)) != null) {
                return CheckGoalClosure(((Compound)(exp)).cdr, cframe, env0, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Accepts exactly one argument that is equalp to MdiFormName. The frame is returned
        /// unchanged because nothing is bound.
        /// </summary>
        public Flowable CheckGoalClosure(Compound exp, Frame cframe, Environment env0, Globals globals) {
            if ((exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp(KnownSymbols.MdiFormName) == true)) {
                return cframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable ExpandFirstGoal(Sexp exp, Frame cframe, Environment env0, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.TypeMarker)) != null) {
                return CheckFirstGoal(((Compound)(exp)).cdr, cframe, env0, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Same shape as CheckGoalClosure but with FormName: an argument list of just FormName
        /// matches, while FormName followed by another element, or an empty list, fails.
        /// </summary>
        public Flowable CheckFirstGoal(Compound exp, Frame cframe, Environment env0, Globals globals) {
            if ((exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp(KnownSymbols.FormName) == true)) {
                return cframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Matches an Epair form and hands its argument list to ExpandSequenceTail; any other
        /// functor gives the empty stream.
        /// </summary>
        public Flowable ExpandSequence(Sexp exp, Frame cframe, Environment env0, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.Epair)) != null) {
                return ExpandSequenceTail(((Compound)(exp)).cdr, cframe, env0, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// For a non-empty argument list, the first element is matched by EvaluateBindingForm. Each
        /// resulting frame is flat-mapped into a continuation that carries the remaining elements.
        /// An empty list gives no solutions.
        /// </summary>
        public Flowable ExpandSequenceTail(Compound exp, Frame cframe, Environment env0, Globals globals) {
            if ((exp != Compound.nil)) {
                return EvaluateBindingForm(exp.car, cframe, env0, globals).flatmap(new GenericInternalFunction(this, 15, new object[] {
                                exp.cdr,
                                env0,
                                globals}));
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Requires exactly one operand and binds it to TypeSymbol; the extended frame is returned
        /// as the single solution.
        /// </summary>
        public Flowable BindSingleOperand(Compound exp, Frame cframe, Environment env0, Globals globals) {
            if ((exp != Compound.nil && exp.cdr == Compound.nil)) {
                cframe = cframe.addBinding(new Binding(UpgradeSymbols.TypeSymbol, exp.car));
                return cframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
    }
}
