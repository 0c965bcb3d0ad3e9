/*
 * Evaluates the conditions and pattern matches of a migration rule against variables held in an
 * Environment, answering with Globals.TRUE or FALSE, a bound value, or a result stream. Each
 * matcher takes a candidate Sexp and a Frame and returns either a frame or KStream.theEmptyStream
 * as the failure marker, and callers test for that marker by reference. Multi-step tests feed one
 * result stream into a GenericInternalFunction chosen by number through flatmap, while the
 * Conditional and Guard methods reject symbolic arguments and pass any value other than FALSE
 * straight through. EvaluateQuery leads to EvaluateFinalize and then ExecuteBody, which define
 * ClassName, EventName, WithEventsSegment and ClassTypeName in env in that order before Execute
 * runs.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_efdmbsbujpot_mtq {
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.exceptions;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.utils;
    using Globals = Zenletia.Kablok.Runtime.evaluator.Globals;

    /// <summary>
    /// A Sexp atom representing a closure.
    /// </summary>
    public partial class ClosureEvaluator : ClosureAtom {
        /// <summary>
        /// Gives TRUE when the head of Name is a string atom whose characters pass
        /// MatchFourPartList, and the stream flatmapped through internal function 26 is not empty;
        /// otherwise FALSE. Matching starts from PairFrame.nil, so no earlier bindings take part.
        /// </summary>
        public Flowable EvaluateSatisfiable(Environment env, Globals globals) {
            Sexp iterExp3 = env.lookupVariable(MigrationSymbols.Name).getHead();
            Flowable iterResult1 = null;
            Frame iterResult2 = PairFrame.nil;
            Flowable matched = MatchPattern(iterExp3, iterResult2, env, globals);
            if ((iterResult1 = matched.flatmap(new GenericInternalFunction(this, 26, new object[]{
                env, globals}))) != KStream.theEmptyStream) {
                return Globals.TRUE;
            }
            else {
                return Globals.FALSE;
            }
        }
        
        /// <summary>
        /// Three tests run in order, and the first that fails returns FALSE: GenerateCsharp must
        /// not be FALSE, IsEqual over StartupModule and VbUpgradeAtoms.SubMainSignature must not be
        /// FALSE, and IsNull of CurrentModuleName flatmapped through internal function 24 must give
        /// FALSE. TRUE comes only when all three hold.
        /// </summary>
        public Flowable EvaluateNegated(Environment env, Globals globals) {
            if (env.lookupVariable(MigrationSymbols.GenerateCsharp).getHead() == Globals.FALSE) {
                return Globals.FALSE;
            }
            if (env.lookupVariable(MigrationSymbols.IsEqual).apply(env.lookupVariable(MigrationSymbols.StartupModule).crossCons(
                VbUpgradeAtoms.SubMainSignature.crossCons(Compound.nil)), null, globals).getHead() == Globals.FALSE) {
                return Globals.FALSE;
            }
            Flowable isNull = env.lookupVariable(MigrationSymbols.IsNull).apply(env.lookupVariable(MigrationSymbols.CurrentModuleName).crossCons(Compound.nil), null, globals);
            // Here a head other than FALSE means failure, the reverse of the two checks above.
            if (isNull.flatmap(new GenericInternalFunction(this, 24, new object[]{
                env, globals})).getHead() != Globals.FALSE) {
                return Globals.FALSE;
            }
            return Globals.TRUE;
        }
        
        /// <summary>
        /// Entry point of the string pattern used by EvaluateSatisfiable; it only forwards to
        /// MatchStringAtom.
        /// </summary>
        public Flowable MatchPattern(Sexp exp, Frame cframe, Environment env, Globals globals) {
            return MatchStringAtom(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Throws UnknownErrorException while arg is still symbolic. Any arg other than
        /// Globals.FALSE is returned unchanged, so the IsEqual test of VbUpgradeAtoms.EmptyString
        /// against CurrentModuleName runs only for FALSE, and its stream then goes through internal
        /// function 23.
        /// </summary>
        public Flowable EvaluateConditional(Sexp arg, Environment env, Globals globals) {
            if (arg.symbolicP()) {
                throw new UnknownErrorException("Condition not reducible to constant");
            }
            // Reference comparison: only the Globals.FALSE object counts as false here.
            if (arg == Globals.FALSE) {
                Flowable isEqual = env.lookupVariable(MigrationSymbols.IsEqual).apply(VbUpgradeAtoms.EmptyString.crossCons(
                    env.lookupVariable(MigrationSymbols.CurrentModuleName).crossCons(Compound.nil)), null, globals);
                return isEqual.flatmap(new GenericInternalFunction(this, 23, new object[]{
                env, globals}));
            }
            else
                return arg;
        }
        
        /// <summary>
        /// The same constant check as EvaluateConditional with no further test: FALSE stays FALSE
        /// and any other constant is returned as it is.
        /// </summary>
        public Flowable ConditionalConstant(Sexp arg, Environment env, Globals globals) {
            if (arg.symbolicP()) {
                throw new UnknownErrorException("Condition not reducible to constant");
            }
            if (arg == Globals.FALSE) {
                return Globals.FALSE;
            }
            else
                return arg;
        }
        
        /// <summary>
        /// Anything that is not a StringAtom fails at once; a string is turned into a character
        /// list so MatchFourPartList can compare it one character at a time.
        /// </summary>
        public Flowable MatchStringAtom(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp is StringAtom)) {
                return MatchFourPartList(((StringAtom)exp).toCharList(), cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Succeeds only for a list of exactly four elements that are equalp to
        /// VbUpgradeAtoms.LetterM, LetterA, LetterI and LetterN in that order; a list of three or
        /// five elements fails at the length check before any comparison. On success cframe comes
        /// back with no binding added.
        /// </summary>
        public Flowable MatchFourPartList(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp.Length() == 4) {
                if (!exp.car.equalp(VbUpgradeAtoms.LetterM)) {
                    return KStream.theEmptyStream;
                }
                // Each step moves to the tail; the length check above keeps all four car accesses
                // inside the list.
                exp = exp.cdr;
                if (!exp.car.equalp(VbUpgradeAtoms.LetterA)) {
                    return KStream.theEmptyStream;
                }
                exp = exp.cdr;
                if (!exp.car.equalp(VbUpgradeAtoms.LetterI)) {
                    return KStream.theEmptyStream;
                }
                exp = exp.cdr;
                if (!exp.car.equalp(VbUpgradeAtoms.LetterN)) {
                    return KStream.theEmptyStream;
                }
                return cframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// TRUE when the head of Modifiers is a SegmentAtom with no element of type
        /// VbAccessModifier; an empty segment therefore gives TRUE, and a value that is not a
        /// segment gives FALSE.
        /// </summary>
        public Flowable EvaluateSegmentMatch(Environment env, Globals globals) {
            Sexp iterExp6 = env.lookupVariable(MigrationSymbols.Modifiers).getHead();
            Flowable iterResult4 = null;
            Frame iterResult5 = PairFrame.nil;
            if ((iterResult4 = MatchSegmentAtom(iterExp6, iterResult5, env, globals)) != KStream.theEmptyStream) {
                return Globals.TRUE;
            }
            else {
                return Globals.FALSE;
            }
        }
        
        public Flowable MatchSegmentAtom(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp is SegmentAtom)) {
                return MatchSegmentBody(((SegmentAtom)exp).segmentValue(), cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// The segment's list serves both as the walking cursor and as the segment start.
        /// </summary>
        public Flowable MatchSegmentBody(Compound exp, Frame cframe, Environment env, Globals globals) {
            return MatchSegmentSequence(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Walks the list one element at a time and threads the frame from each passing element
        /// into the next. A failing element ends the walk in MatchEndOfSegment with a non-nil exp,
        /// which yields the empty stream; reaching nil yields cframe. Example: for elements (x, y)
        /// where only y is a VbAccessModifier, x passes, y fails, exp is (y), and the result is
        /// empty.
        /// </summary>
        public Flowable MatchSegmentSequence(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            Flowable result;
            Frame iframe = cframe;
            while ((exp != Compound.nil)) {
                result = MatchSingleElement(exp.car, iframe, env, globals);
                if ((result != KStream.theEmptyStream)) {
                    exp = exp.cdr;
                    if (result.isSingletonStream()) {
                        iframe = (Frame) result.getHead();
                        continue;
                    }
                    else {
                        // A result holding more than one frame continues through internal function
                        // 22 with the remaining list instead of staying in this loop.
                        return result.flatmap(new GenericInternalFunction(this, 22, new object[]{ 
                        exp, iseg, env, globals}));
                    }
                }
                else {
                    return MatchEndOfSegment(exp, cframe, env, globals);
                }
            }
            return MatchEndOfSegment(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Inverted test: the element passes when MatchTypeCheck fails, meaning it is not a
        /// VbAccessModifier, and fails when it is one.
        /// </summary>
        public Flowable MatchSingleElement(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((MatchTypeCheck(exp, cframe, env, globals) != KStream.theEmptyStream)) {
                return KStream.theEmptyStream;
            }
            return cframe;
        }
        
        /// <summary>
        /// Succeeds only once the whole list has been consumed.
        /// </summary>
        public Flowable MatchEndOfSegment(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((exp == Compound.nil)) {
                return cframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Tests the type with AMHelper.isType against VbAccessModifier and returns cframe
        /// unchanged when it matches.
        /// </summary>
        public Flowable MatchTypeCheck(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (!AMHelper.isType(MigrationSymbols.VbAccessModifier, exp, env, globals)) {
                return KStream.theEmptyStream;
            }
            return cframe;
        }
        
        /// <summary>
        /// When the head of Statement is an AmpSeq functor call, the bindings from its arguments
        /// are adjoined to env and the value bound to CodeAttributes is returned. Otherwise env is
        /// adjoined with the head of PairFrame.nil, and the function bound to Segment is applied to
        /// an empty argument list.
        /// </summary>
        public Flowable EvaluateBindingRule(Environment env, Globals globals) {
            Sexp iterExp11 = env.lookupVariable(MigrationSymbols.Statement).getHead();
            Flowable iterResult9 = null;
            Frame iterResult10 = PairFrame.nil;
            if ((iterResult9 = MatchFunctorCall(iterExp11, iterResult10, env, globals)) != KStream.theEmptyStream) {
                env = env.adjoin((Frame) iterResult9.getHead());
                return env.lookupVariable(MigrationSymbols.CodeAttributes);
            }
            else {
                iterResult9 = PairFrame.nil;
                env = env.adjoin((Frame) iterResult9.getHead());
                return env.lookupVariable(MigrationSymbols.Segment).apply(Compound.nil, null, globals);
            }
        }
        
        /// <summary>
        /// wfeFunctorCheckExpression returns null when exp is not a call of AmpSeq; its non-null
        /// result replaces exp, and the cdr of that result, the arguments, is matched.
        /// </summary>
        public Flowable MatchFunctorCall(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.AmpSeq)) != null) {
                return MatchFunctorArguments(((Compound)exp).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable MatchFunctorArguments(Compound exp, Frame cframe, Environment env, Globals globals) {
            return MatchArgumentSequence(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Splits the arguments into a leading run of VbAttribute elements and the rest. name_seg
        /// starts as an empty span at the first argument and is bound to CodeAttributes before the
        /// loop, and setEnd moves its end past each element accepted. The first element that is not
        /// an attribute stops the loop, and BindRemainder binds Rest from there on. Example: for
        /// (a1, a2, s) with a1 and a2 attributes, CodeAttributes spans a1..a2 and Rest spans s.
        /// </summary>
        public Flowable MatchArgumentSequence(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            Flowable result;
            Frame iframe = cframe;
            SegmentAtom name_seg = new SegmentAtom(iseg, exp);
            // The binding is added to cframe while the loop threads iframe, so MatchArgumentTail
            // starts from the frame that holds CodeAttributes.
            cframe = cframe.addBinding(new Binding(MigrationSymbols.CodeAttributes, name_seg));
            while ((exp != Compound.nil)) {
                result = MatchMarkerType(exp.car, iframe, env, globals);
                if ((result != KStream.theEmptyStream)) {
                    exp = exp.cdr;
                    if (result.isSingletonStream()) {
                        iframe = (Frame) result.getHead();
                    }
                    else {
                        return result.flatmap(new GenericInternalFunction(this, 21, new object[]{ 
                        exp, iseg, env, globals}));
                    }
                }
                else {
                    return MatchArgumentTail(exp, cframe, env, globals);
                }
                // Reached only after a result with a single frame has been accepted; both the
                // failure branch and the branch with several frames return before the end moves.
                name_seg.setEnd(exp);
            }
            return MatchArgumentTail(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Accepts elements of type VbAttribute and adds no binding.
        /// </summary>
        public Flowable MatchMarkerType(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (!AMHelper.isType(MigrationSymbols.VbAttribute, exp, env, globals)) {
                return KStream.theEmptyStream;
            }
            return cframe;
        }
        
        public Flowable MatchArgumentTail(Compound exp, Frame cframe, Environment env, Globals globals) {
            return BindRemainder(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Binds Rest to the segment from exp to the end of the list; when exp is nil this segment
        /// is empty.
        /// </summary>
        public Flowable BindRemainder(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            return cframe = cframe.addBinding(new Binding(MigrationSymbols.Rest, new SegmentAtom(exp, Compound.nil)));
        }
        
        /// <summary>
        /// When ExpandStringAtom matches the head of Name, its frame is adjoined to env and
        /// EvaluateFinalize runs in that environment; otherwise the query yields Compound.nil.
        /// </summary>
        public Flowable EvaluateQuery(Environment env, Globals globals) {
            Sexp iterExp21 = env.lookupVariable(MigrationSymbols.Name).getHead();
            Flowable iterResult19 = null;
            Frame iterResult20 = PairFrame.nil;
            if ((iterResult19 = ExpandStringAtom(iterExp21, iterResult20, env, globals)) != KStream.theEmptyStream) {
                env = env.adjoin((Frame) iterResult19.getHead());
                return EvaluateFinalize(env, globals);
            }
            else {
                return Compound.nil;
            }
        }
        
        /// <summary>
        /// Defines ClassName and EventName by applying String to the Class and Method lists, and
        /// WithEventsSegment by looking up CurrentModuleName in WithEventsTable through Gethash;
        /// forceAllSolutions is called on each definition. IsNull of WithEventsSegment then goes
        /// through internal function 20: a FALSE head returns TRUE at once, and anything else goes
        /// on to ExecuteBody.
        /// </summary>
        public Flowable EvaluateFinalize(Environment env, Globals globals) {
            ((Sexp) env.defineVariable(MigrationSymbols.ClassName, env.lookupVariable(MigrationSymbols.String).apply(
                env.lookupVariable(MigrationSymbols.Class).crossAppend(Compound.nil), null, globals))).forceAllSolutions();
            ((Sexp) env.defineVariable(MigrationSymbols.EventName, env.lookupVariable(MigrationSymbols.String).apply(
                env.lookupVariable(MigrationSymbols.Method).crossAppend(Compound.nil), null, globals))).forceAllSolutions();
            ((Sexp) env.defineVariable(MigrationSymbols.WithEventsSegment, env.lookupVariable(MigrationSymbols.Gethash).apply(
                env.lookupVariable(MigrationSymbols.CurrentModuleName).crossCons(
                    env.lookupVariable(MigrationSymbols.WithEventsTable).crossCons(Compound.nil)), null, globals))).forceAllSolutions();
            // Depends on WithEventsSegment being defined just above.
            Flowable isNull = env.lookupVariable(MigrationSymbols.IsNull).apply(env.lookupVariable(MigrationSymbols.WithEventsSegment).crossCons(Compound.nil), null, globals);
            if ((isNull.flatmap(new GenericInternalFunction(this, 20, new object[]{
                env, globals})).getHead() == Globals.FALSE)) {
                return Globals.TRUE;
            }
            return ExecuteBody(env, globals);
        }
        
        /// <summary>
        /// Has the same shape as EvaluateConditional: it throws for a symbolic arg and passes
        /// values other than FALSE through. For FALSE it tests SegmentIncludes over ClassName and
        /// WithEventsSegment, the variables EvaluateFinalize defines, and sends the result through
        /// internal function 19.
        /// </summary>
        public Flowable EvaluateGuard(Sexp arg, Environment env, Globals globals) {
            if (arg.symbolicP()) {
                throw new UnknownErrorException("Condition not reducible to constant");
            }
            if (arg == Globals.FALSE) {
                Flowable includes = env.lookupVariable(MigrationSymbols.SegmentIncludes).apply(env.lookupVariable(MigrationSymbols.ClassName).crossCons(
                    env.lookupVariable(MigrationSymbols.WithEventsSegment).crossCons(Compound.nil)), null, globals);
                return includes.flatmap(new GenericInternalFunction(this, 19, new object[]{
                env, globals}));
            }
            else
                return arg;
        }
        
        /// <summary>
        /// The closing constant check, matching ConditionalConstant: FALSE stays FALSE and any
        /// other constant passes through.
        /// </summary>
        public Flowable GuardConstant(Sexp arg, Environment env, Globals globals) {
            if (arg.symbolicP()) {
                throw new UnknownErrorException("Condition not reducible to constant");
            }
            if (arg == Globals.FALSE) {
                return Globals.FALSE;
            }
            else
                return arg;
        }
        
        /// <summary>
        /// Defines ClassTypeName by a nested chain on ClassName: AmpId is applied first, its result
        /// goes to GetType and that result to GetCompleteNameSafe, the last two each run through
        /// MUtils.the_sexecuting against SymbolTable. ClassName must already exist, as
        /// EvaluateFinalize defines it before calling here; Execute then runs in the same env.
        /// </summary>
        public Flowable ExecuteBody(Environment env, Globals globals) {
            ((Sexp) env.defineVariable(MigrationSymbols.ClassTypeName,
                MUtils.the_sexecuting(MigrationSymbols.GetCompleteNameSafe, env.lookupVariable(MigrationSymbols.SymbolTable)).apply(
                    MUtils.the_sexecuting(MigrationSymbols.GetType, env.lookupVariable(MigrationSymbols.SymbolTable)).apply(
                        env.lookupVariable(MigrationSymbols.AmpId).apply(
                            env.lookupVariable(MigrationSymbols.ClassName).crossCons(Compound.nil), null, globals).crossCons(Compound.nil),
                        null, globals).crossCons(Compound.nil),
                    null, globals))).forceAllSolutions();
            return Execute(env, globals);
        }
    }
}
