/*
 * Builds statement trees for one parameter entry held in variable z1148043, and maps that entry's
 * direction and data type to qualified enum member names, all by applying functions looked up in
 * the closure's environment. apply picks the body by closureid: 3 runs TranslateParameter with no
 * arguments, while 2, 1 and 0 first bind a single argument to z1148043 and then run MapDirection,
 * MapDataType or SelectByDataType. TranslateParameter relies on three list matchers that scan the
 * head of z1148043 lazily and resume through GenericPromise and GenericInternalFunction objects,
 * which re-enter call by label. Steps hand values to each other as variables defined in the
 * environment, and compound caches in CachedAtoms fill on first use.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_ebub_fowjsponfou_mtq {
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.utils;
    using Zenletia.Kablok.Runtime.exceptions;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.matcher;
    
    /// <summary>
    /// A closure whose behaviour is fixed by closureid; getcopy keeps that id when rebinding the
    /// environment, and call is the single entry point for continuation labels 0 to 7, all created
    /// by this class's own methods.
    /// </summary>
    [System.Serializable()]
    public class SegmentStep : ClosureAtom {
        
        
        /// <summary>
        /// Defines m148124 first, because every branch below that references the parameter reads
        /// it. Its value is z1148125 applied to one of two z1148059 lookups on z1148043 extended by
        /// a name atom. When m148066 applied to the empty string and the UserNameName lookup gives
        /// FALSE, the UserNameName lookup is used; otherwise the RealNameName lookup is used. The
        /// UserNameName lookup is built twice, once for the test and once as the value.
        /// forceAllSolutions drives the define step to completion before any branch reads m148124.
        /// </summary>
        public Flowable TranslateParameter(Environment env, Globals globals) {
            ((Sexp)(env.defineVariable(Keywords.m148124, env.lookupVariable(Keywords.z1148125).apply(((env.lookupVariable(Keywords.m148066).apply(((Sexp)(CachedAtoms.EmptyString)).crossCons(env.lookupVariable(Keywords.z1148059).apply(env.lookupVariable(Keywords.z1148043).crossAppend(((Sexp)(CachedAtoms.UserNameName)).crossCons(((Flowable)(Compound.nil)))), ((Flowable)(null)), globals).crossCons(((Flowable)(Compound.nil)))), ((Flowable)(null)), globals).getHead() == Globals.FALSE) ? env.lookupVariable(Keywords.z1148059).apply(env.lookupVariable(Keywords.z1148043).crossAppend(((Sexp)(CachedAtoms.UserNameName)).crossCons(((Flowable)(Compound.nil)))), ((Flowable)(null)), globals) : env.lookupVariable(Keywords.z1148059).apply(env.lookupVariable(Keywords.z1148043).crossAppend(((Sexp)(CachedAtoms.RealNameName)).crossCons(((Flowable)(Compound.nil)))), ((Flowable)(null)), globals)).crossCons(((Flowable)(Compound.nil))), ((Flowable)(null)), globals)))).forceAllSolutions();
            Flowable result;
            // There are four outcomes. With no RealNameName entry, the result is an empty m148128
            // call. With such an entry, z1148233 selects the m148076 form, m148212 selects a
            // direction-dependent access to the parameter's ValueName member, and when both are
            // FALSE the full statement list is built.
            if ((MatchesRealName(env, globals).getHead() != Globals.FALSE)) {
                // z1148233 is tested before m148212, so when both are set only the m148076 form is
                // produced.
                if ((env.lookupVariable(Keywords.z1148233).getHead() != Globals.FALSE)) {
                    // When IsReturnDirection gives FALSE, the m148076 result on z1148043 is
                    // wrapped by z1148213 together with Globals.FALSE and m148124. When it gives
                    // TRUE, the m148076 result is returned unwrapped.
                    result = (IsReturnDirection(env, globals).getHead() == Globals.FALSE)
                        ? env.lookupVariable(Keywords.z1148213).apply(((Sexp)(Globals.FALSE)).crossCons(env.lookupVariable(Keywords.m148076).apply(env.lookupVariable(Keywords.z1148043).crossCons(((Flowable)(Compound.nil))), ((Flowable)(null)), globals).crossCons(env.lookupVariable(Keywords.m148124).crossCons(((Flowable)(Compound.nil))))), ((Flowable)(null)), globals)
                        : env.lookupVariable(Keywords.m148076).apply(env.lookupVariable(Keywords.z1148043).crossCons(((Flowable)(Compound.nil))), ((Flowable)(null)), globals);
                }
                else if ((env.lookupVariable(Keywords.m148212).getHead() != Globals.FALSE)) {
                    // HasReturnDirection repeats the DirectionName/FourValue scan that
                    // IsReturnDirection performs. Both branches below build the same parameter
                    // expression and differ only in whether its ValueName member is read or
                    // assigned.
                    if ((HasReturnDirection(env, globals).getHead() != Globals.FALSE)) {
                        // outerCall (z1148187) and innerCall (m148188) wrap the result from
                        // outside in; see how they nest at the result line.
                        Flowable outerCall = env.lookupVariable(Keywords.z1148187);
                        Flowable innerCall = env.lookupVariable(Keywords.m148188);
                        // argument is z1148085 applied to z1148043. It becomes the first item
                        // handed to innerCall, ahead of the converted value.
                        Flowable argument = env.lookupVariable(Keywords.z1148085).apply(env.lookupVariable(Keywords.z1148043).crossCons(((Flowable)(Compound.nil))), ((Flowable)(null)), globals);
                        Flowable conversion = env.lookupVariable(Keywords.m148152);
                        Flowable memberAccess = env.lookupVariable(Keywords.m148184);
                        Flowable indexer = env.lookupVariable(Keywords.z1148185);
                        // commandAccess and memberAccess are both bound from m148184, so the
                        // collection access and the ValueName access go through the same function.
                        Flowable commandAccess = env.lookupVariable(Keywords.m148184);
                        // command is z1148061 applied to z1148049. Its ParametersName member is
                        // then indexed by m148124 to form parameter.
                        Flowable command = env.lookupVariable(Keywords.z1148061).apply(env.lookupVariable(Keywords.z1148049).crossCons(((Flowable)(Compound.nil))), ((Flowable)(null)), globals);
                        Flowable parametersIdentifier = env.lookupVariable(Keywords.z1148061);
                        // Reads CachedCompound43, creating the one-element (ParametersName) list
                        // on first use and storing it for later calls. Every other site that needs
                        // this list goes through the same null test.
                        Compound parametersName = ((CachedAtoms.CachedCompound43) == (null) ? CachedAtoms.CachedCompound43 = new Compound(((Sexp)(CachedAtoms.ParametersName)), ((Compound)(Compound.nil))) : CachedAtoms.CachedCompound43);
                        // parameter nests as indexer(commandAccess(command, ParametersName
                        // identifier), m148124), so the index is the variable defined at the top
                        // of this method.
                        Flowable parameter = indexer.apply(commandAccess.apply(command.crossCons(parametersIdentifier.apply(parametersName, ((Flowable)(null)), globals).crossCons(((Flowable)(Compound.nil)))), ((Flowable)(null)), globals).crossCons(env.lookupVariable(Keywords.m148124).crossCons(((Flowable)(Compound.nil)))), ((Flowable)(null)), globals);
                        Flowable valueIdentifier = env.lookupVariable(Keywords.z1148061);
                        Compound valueName = ((CachedAtoms.CachedCompound41) == (null) ? CachedAtoms.CachedCompound41 = new Compound(((Sexp)(CachedAtoms.ValueName)), ((Compound)(Compound.nil))) : CachedAtoms.CachedCompound41);
                        // Reading from the inside out: parameter's ValueName member is passed to
                        // conversion, the result is consed after argument for innerCall, and
                        // innerCall's result is passed as the single item to outerCall.
                        result = outerCall.apply(innerCall.apply(argument.crossCons(conversion.apply(memberAccess.apply(parameter.crossCons(valueIdentifier.apply(valueName, ((Flowable)(null)), globals).crossCons(((Flowable)(Compound.nil)))), ((Flowable)(null)), globals).crossCons(((Flowable)(Compound.nil))), ((Flowable)(null)), globals).crossCons(((Flowable)(Compound.nil)))), ((Flowable)(null)), globals).crossCons(((Flowable)(Compound.nil))), ((Flowable)(null)), globals);
                    }
                    else {
                        // Without a return direction, the same parameter expression is built, but
                        // its ValueName member becomes the target of assignment instead of being
                        // read.
                        Flowable assignment = env.lookupVariable(Keywords.m148138);
                        Flowable memberAccess = env.lookupVariable(Keywords.m148184);
                        Flowable indexer = env.lookupVariable(Keywords.z1148185);
                        Flowable commandAccess = env.lookupVariable(Keywords.m148184);
                        Flowable command = env.lookupVariable(Keywords.z1148061).apply(env.lookupVariable(Keywords.z1148049).crossCons(((Flowable)(Compound.nil))), ((Flowable)(null)), globals);
                        Flowable parametersIdentifier = env.lookupVariable(Keywords.z1148061);
                        Compound parametersName = ((CachedAtoms.CachedCompound43) == (null) ? CachedAtoms.CachedCompound43 = new Compound(((Sexp)(CachedAtoms.ParametersName)), ((Compound)(Compound.nil))) : CachedAtoms.CachedCompound43);
                        Flowable parameter = indexer.apply(commandAccess.apply(command.crossCons(parametersIdentifier.apply(parametersName, ((Flowable)(null)), globals).crossCons(((Flowable)(Compound.nil)))), ((Flowable)(null)), globals).crossCons(env.lookupVariable(Keywords.m148124).crossCons(((Flowable)(Compound.nil)))), ((Flowable)(null)), globals);
                        Flowable valueIdentifier = env.lookupVariable(Keywords.z1148061);
                        Compound valueName = ((CachedAtoms.CachedCompound41) == (null) ? CachedAtoms.CachedCompound41 = new Compound(((Sexp)(CachedAtoms.ValueName)), ((Compound)(Compound.nil))) : CachedAtoms.CachedCompound41);
                        // The assigned value is z1148061 applied to m148124, so the ValueName
                        // member receives the value defined at the start of TranslateParameter.
                        result = assignment.apply(memberAccess.apply(parameter.crossCons(valueIdentifier.apply(valueName, ((Flowable)(null)), globals).crossCons(((Flowable)(Compound.nil)))), ((Flowable)(null)), globals).crossCons(env.lookupVariable(Keywords.z1148061).apply(env.lookupVariable(Keywords.m148124).crossCons(((Flowable)(Compound.nil))), ((Flowable)(null)), globals).crossCons(((Flowable)(Compound.nil)))), ((Flowable)(null)), globals);
                    }
                }
                else {
                    // Reached only when a RealNameName entry exists and both z1148233 and m148212
                    // are FALSE.
                    result = CreateParameterStatements(env, globals);
                }
            }
            else {
                // With no RealNameName entry in the segment, m148128 applied to nil is returned
                // and no direction or statement-building code runs.
                result = env.lookupVariable(Keywords.m148128).apply(((Compound)(Compound.nil)), ((Flowable)(null)), globals);
            }
            return result;
        }
        
        /// <summary>
        /// Returns Globals.TRUE when at least one element of the segment in z1148043's head is a
        /// z1148197 compound whose first argument is equalp to RealNameName, and Globals.FALSE
        /// otherwise. Only the comparison with the empty stream is made, so the frames the match
        /// produces are dropped and the alternatives held behind promises are never forced here.
        /// </summary>
        public Flowable MatchesRealName(Environment env, Globals globals) {
            Sexp exp2;
            Flowable result2 = null;
            Frame mframe2;
            // Matching starts from an empty PairFrame. A head that is not a SegmentAtom fails at
            // once in MatchRealNameSegment.
            exp2 = env.lookupVariable(Keywords.z1148043).getHead();
            mframe2 = PairFrame.nil;
            if (((result2 = MatchRealNameSegment(exp2, mframe2, env, globals)) != KStream.theEmptyStream)) {
                return Globals.TRUE;
            }
            else {
                result2 = PairFrame.nil;
                return Globals.FALSE;
            }
        }
        
        /// <summary>
        /// Unwraps a SegmentAtom into its list with segmentValue. Any other expression yields the
        /// empty stream, which MatchesRealName turns into FALSE.
        /// </summary>
        public Flowable MatchRealNameSegment(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (exp is SegmentAtom) {
                return ScanRealNameSegment(((Sexp)(exp)).segmentValue(), cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Starts the scan with iseg equal to exp, so the prefix segment is empty at first.
        /// </summary>
        public Flowable ScanRealNameSegment(Compound exp, Frame cframe, Environment env, Globals globals) {
            return ScanRealNameFrom(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Walks exp one cell at a time looking for a matching element. iseg stays fixed at the
        /// list start while cseg1's end follows exp, so z1148209 records the prefix before the
        /// element being tried. On the first success the results are returned, interleaved with a
        /// label 7 promise that restarts from the next cell with the original frame. Example: for
        /// (a b c) with only b matching, a fails, the end moves to (b c), b yields a frame whose
        /// prefix holds a, and label 7 later scans (c).
        /// </summary>
        public Flowable ScanRealNameFrom(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            Frame tempFrame1;
            Flowable res;
            SegmentAtom cseg1;
            tempFrame1 = cframe;
            res = null;
            // cseg1 is one mutable object shared with the binding added on the next line, so later
            // setEnd calls change what the bound prefix spans.
            cseg1 = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(Keywords.z1148209, ((Flowable)(cseg1))));
            while ((exp != Compound.nil)) {
                // A non-empty stream ends the loop. Later positions stay behind the promise and
                // are searched only if a consumer asks for more results.
                if (((res = MatchRealNameItem(exp, cframe, env, globals)) != KStream.theEmptyStream)) {
                    return res.interleave(new GenericPromise(this, 7, new object[] {
                                        exp,
                                        iseg,
                                        tempFrame1,
                                        env,
                                        globals}));
                }
                // Advance one cell and widen the prefix by one element before trying the next
                // cell.
                exp = exp.cdr;
                cseg1.setEnd(exp);
            }
            // exp is nil here, so this returns the empty stream, and a list with no matching
            // element produces no result.
            return MatchRealNameItem(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Tries the element at exp.car. flatmap passes each frame the functor match yields to
        /// label 6, which binds the remainder exp.cdr as the rest segment. A nil list yields the
        /// empty stream.
        /// </summary>
        public Flowable MatchRealNameItem(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((exp != Compound.nil)) {
                return MatchRealNameFunctor(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 6, new object[] {
                                    exp.cdr,
                                    env,
                                    globals}));
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Entered from call label 6 with the frame from the functor match. Binds the cells that
        /// follow the matched element.
        /// </summary>
        public Flowable BindRealNameRest(Compound exp, Frame cframe, Environment env, Globals globals) {
            return BindRealNameTail(exp, exp, cframe, env, globals);
        }
        
        public Flowable BindRealNameTail(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            // Binds z1148199 to a SegmentAtom running from exp to nil, which is the whole
            // remainder, and returns the extended frame. The assignment to cframe changes only the
            // local parameter, and iseg is not read.
            return cframe = cframe.addBinding(new Binding(Keywords.z1148199, ((Flowable)(new SegmentAtom(exp, ((Compound)(Compound.nil)))))));
        }
        
        /// <summary>
        /// wfeFunctorCheckExpression returns non-null when exp passes the z1148197 check; that
        /// result is then treated as a Compound whose cdr holds the arguments. Any other element is
        /// a failed match.
        /// </summary>
        public Flowable MatchRealNameFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp)(Keywords.z1148197)))) != null)) {
                return MatchRealNameArguments(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable MatchRealNameArguments(Compound exp, Frame cframe, Environment env, Globals globals) {
            // The double negation means: continue only when the list is non-empty and its first
            // item is equalp to RealNameName. For (RealNameName x y) the rest (x y) is kept; for
            // () or (other ...) the match fails.
            if (!((exp == Compound.nil) || !exp.car.equalp(CachedAtoms.RealNameName))) {
                exp = exp.cdr;
            }
            else {
                return KStream.theEmptyStream;
            }
            // The remaining arguments go to BindRealNameValue, with start and current position the
            // same cell.
            return BindRealNameValue(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Binds z1148239 to all arguments after RealNameName, possibly an empty segment, on top of
        /// the frame that already holds the prefix binding.
        /// </summary>
        public Flowable BindRealNameValue(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            return cframe = cframe.addBinding(new Binding(Keywords.z1148239, ((Flowable)(new SegmentAtom(exp, ((Compound)(Compound.nil)))))));
        }
        
        /// <summary>
        /// Has the same shape as MatchesRealName, but an element matches only when its first two
        /// arguments are DirectionName and then FourValue. Its continuations use labels 5 and 4.
        /// </summary>
        public Flowable IsReturnDirection(Environment env, Globals globals) {
            Sexp exp2;
            Flowable result2 = null;
            Frame mframe2;
            exp2 = env.lookupVariable(Keywords.z1148043).getHead();
            mframe2 = PairFrame.nil;
            // Only emptiness is tested, so finding one matching element is enough to return TRUE.
            if (((result2 = MatchReturnDirectionSegment(exp2, mframe2, env, globals)) != KStream.theEmptyStream)) {
                return Globals.TRUE;
            }
            else {
                result2 = PairFrame.nil;
                return Globals.FALSE;
            }
        }
        
        /// <summary>
        /// A head that is not a SegmentAtom fails here, so IsReturnDirection answers FALSE for it.
        /// </summary>
        public Flowable MatchReturnDirectionSegment(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (exp is SegmentAtom) {
                return ScanReturnDirectionSegment(((Sexp)(exp)).segmentValue(), cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable ScanReturnDirectionSegment(Compound exp, Frame cframe, Environment env, Globals globals) {
            return ScanReturnDirectionFrom(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Same scan as ScanRealNameFrom, with label 5 resuming from the next cell. The prefix
        /// binding z1148209 and the rest binding z1148199 use the same keys as the RealNameName
        /// matcher.
        /// </summary>
        public Flowable ScanReturnDirectionFrom(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            Frame tempFrame1;
            Flowable res;
            SegmentAtom cseg1;
            tempFrame1 = cframe;
            res = null;
            cseg1 = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(Keywords.z1148209, ((Flowable)(cseg1))));
            while ((exp != Compound.nil)) {
                if (((res = MatchReturnDirectionItem(exp, cframe, env, globals)) != KStream.theEmptyStream)) {
                    // Label 5 receives this cell, the fixed start and the frame from before the
                    // prefix binding, so the resumed scan starts a fresh prefix segment.
                    return res.interleave(new GenericPromise(this, 5, new object[] {
                                        exp,
                                        iseg,
                                        tempFrame1,
                                        env,
                                        globals}));
                }
                exp = exp.cdr;
                cseg1.setEnd(exp);
            }
            // Reached only after the loop finds no match. exp is nil here, so the empty stream is
            // returned.
            return MatchReturnDirectionItem(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Feeds each frame from the direction functor match to label 4, together with exp.cdr as
        /// the rest to bind.
        /// </summary>
        public Flowable MatchReturnDirectionItem(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((exp != Compound.nil)) {
                return MatchReturnDirectionFunctor(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 4, new object[] {
                                    exp.cdr,
                                    env,
                                    globals}));
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable BindReturnDirectionRest(Compound exp, Frame cframe, Environment env, Globals globals) {
            return BindReturnDirectionTail(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Binds the cells after the matched element under z1148199; iseg is ignored.
        /// </summary>
        public Flowable BindReturnDirectionTail(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            return cframe = cframe.addBinding(new Binding(Keywords.z1148199, ((Flowable)(new SegmentAtom(exp, ((Compound)(Compound.nil)))))));
        }
        
        /// <summary>
        /// Uses the same z1148197 functor check as the RealNameName matcher.
        /// </summary>
        public Flowable MatchReturnDirectionFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp)(Keywords.z1148197)))) != null)) {
                return MatchReturnDirectionArguments(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Two fixed arguments are required, in this order: DirectionName, then FourValue. Example:
        /// (DirectionName FourValue z) keeps (z); (DirectionName other) fails at the second test;
        /// (DirectionName) fails because the list is nil after the first step.
        /// </summary>
        public Flowable MatchReturnDirectionArguments(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (!((exp == Compound.nil) || !exp.car.equalp(CachedAtoms.DirectionName))) {
                exp = exp.cdr;
            }
            else {
                return KStream.theEmptyStream;
            }
            if (!((exp == Compound.nil) || !exp.car.equalp(CachedAtoms.FourValue))) {
                exp = exp.cdr;
            }
            else {
                return KStream.theEmptyStream;
            }
            return BindReturnDirectionValue(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Binds m148194 to the arguments after FourValue, on the frame that already holds the
        /// prefix.
        /// </summary>
        public Flowable BindReturnDirectionValue(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            return cframe = cframe.addBinding(new Binding(Keywords.m148194, ((Flowable)(new SegmentAtom(exp, ((Compound)(Compound.nil)))))));
        }
        
        /// <summary>
        /// Performs exactly the tests IsReturnDirection performs (DirectionName, then FourValue),
        /// through its own copies of the matcher methods with labels 3 and 2. For the same
        /// z1148043, the two therefore give the same answer.
        /// </summary>
        public Flowable HasReturnDirection(Environment env, Globals globals) {
            Sexp exp2;
            Flowable result2 = null;
            Frame mframe2;
            exp2 = env.lookupVariable(Keywords.z1148043).getHead();
            mframe2 = PairFrame.nil;
            if (((result2 = MatchDirectionSegment(exp2, mframe2, env, globals)) != KStream.theEmptyStream)) {
                return Globals.TRUE;
            }
            else {
                result2 = PairFrame.nil;
                return Globals.FALSE;
            }
        }
        
        public Flowable MatchDirectionSegment(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (exp is SegmentAtom) {
                return ScanDirectionSegment(((Sexp)(exp)).segmentValue(), cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable ScanDirectionSegment(Compound exp, Frame cframe, Environment env, Globals globals) {
            return ScanDirectionFrom(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Label 3 resumes this scan from the next cell with the original frame. Otherwise it
        /// follows the same stepping and prefix tracking as the other two scans.
        /// </summary>
        public Flowable ScanDirectionFrom(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            Frame tempFrame1;
            Flowable res;
            SegmentAtom cseg1;
            tempFrame1 = cframe;
            res = null;
            cseg1 = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(Keywords.z1148209, ((Flowable)(cseg1))));
            while ((exp != Compound.nil)) {
                if (((res = MatchDirectionItem(exp, cframe, env, globals)) != KStream.theEmptyStream)) {
                    return res.interleave(new GenericPromise(this, 3, new object[] {
                                        exp,
                                        iseg,
                                        tempFrame1,
                                        env,
                                        globals}));
                }
                exp = exp.cdr;
                cseg1.setEnd(exp);
            }
            return MatchDirectionItem(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Label 2 receives each frame from the functor match and binds the rest that follows the
        /// element.
        /// </summary>
        public Flowable MatchDirectionItem(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((exp != Compound.nil)) {
                return MatchDirectionFunctor(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 2, new object[] {
                                    exp.cdr,
                                    env,
                                    globals}));
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable BindDirectionRest(Compound exp, Frame cframe, Environment env, Globals globals) {
            return BindDirectionTail(exp, exp, cframe, env, globals);
        }
        
        public Flowable BindDirectionTail(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            return cframe = cframe.addBinding(new Binding(Keywords.z1148199, ((Flowable)(new SegmentAtom(exp, ((Compound)(Compound.nil)))))));
        }
        
        public Flowable MatchDirectionFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp)(Keywords.z1148197)))) != null)) {
                return MatchDirectionArguments(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// These tests are the same as MatchReturnDirectionArguments. A change made to only one of
        /// them leaves TranslateParameter's two direction checks answering differently.
        /// </summary>
        public Flowable MatchDirectionArguments(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (!((exp == Compound.nil) || !exp.car.equalp(CachedAtoms.DirectionName))) {
                exp = exp.cdr;
            }
            else {
                return KStream.theEmptyStream;
            }
            if (!((exp == Compound.nil) || !exp.car.equalp(CachedAtoms.FourValue))) {
                exp = exp.cdr;
            }
            else {
                return KStream.theEmptyStream;
            }
            return BindDirectionValue(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Binds m148194 to the arguments that follow FourValue.
        /// </summary>
        public Flowable BindDirectionValue(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            return cframe = cframe.addBinding(new Binding(Keywords.m148194, ((Flowable)(new SegmentAtom(exp, ((Compound)(Compound.nil)))))));
        }
        
        /// <summary>
        /// First declares a variable named ParameterVariableName, then builds a statement list
        /// wrapped by m148128. In order, the list holds: its creation, a NameProperty assignment, a
        /// TypeName assignment, an optional SizeName part, an optional PrecisionName part, a
        /// DirectionName assignment, an optional ValueName part and an AppendName call on the
        /// command's ParametersName member. Every property statement targets the identifier built
        /// from CachedCompound50.
        /// </summary>
        public Flowable CreateParameterStatements(Environment env, Globals globals) {
            // declaration is MUtils.the_sexecuting with m148130 over z1148131. It is applied below
            // to the variable name and a qualified type, and forced, before any statement is
            // built.
            Flowable declaration = MUtils.the_sexecuting(Keywords.m148130, env.lookupVariable(Keywords.z1148131));
            StringAtom parameterVariable = CachedAtoms.ParameterVariableName;
            Flowable qualifiedName = env.lookupVariable(Keywords.z1148133);
            Flowable adodbIdentifier = env.lookupVariable(Keywords.m148096);
            Compound adodbName = ((CachedAtoms.CachedCompound52) == (null) ? CachedAtoms.CachedCompound52 = new Compound(((Sexp)(CachedAtoms.AdodbName)), ((Compound)(Compound.nil))) : CachedAtoms.CachedCompound52);
            // adodb is the m148096 identifier for AdodbName. Combined with the ParameterName
            // identifier through z1148133, it forms the type passed to declaration.
            Flowable adodb = adodbIdentifier.apply(adodbName, ((Flowable)(null)), globals);
            Flowable parameterClassIdentifier = env.lookupVariable(Keywords.m148096);
            Compound parameterClassName = ((CachedAtoms.CachedCompound51) == (null) ? CachedAtoms.CachedCompound51 = new Compound(((Sexp)(CachedAtoms.ParameterName)), ((Compound)(Compound.nil))) : CachedAtoms.CachedCompound51);
            // The result is discarded; forceAllSolutions runs the declaration step for its effect.
            declaration.apply(((Sexp)(parameterVariable)).crossCons(qualifiedName.apply(adodb.crossCons(parameterClassIdentifier.apply(parameterClassName, ((Flowable)(null)), globals).crossCons(((Flowable)(Compound.nil)))), ((Flowable)(null)), globals).crossCons(((Flowable)(Compound.nil)))), ((Flowable)(null)), globals).forceAllSolutions();
            Flowable statements = env.lookupVariable(Keywords.m148128);
            Flowable assignment = env.lookupVariable(Keywords.m148138);
            Flowable variableIdentifier = env.lookupVariable(Keywords.z1148061);
            Compound variableName = ((CachedAtoms.CachedCompound50) == (null) ? CachedAtoms.CachedCompound50 = new Compound(((Sexp)(CachedAtoms.ParameterVariableName)), ((Compound)(Compound.nil))) : CachedAtoms.CachedCompound50);
            // createStatement assigns to the variable identifier the result of m148140 over
            // z1148061 applied to z1148141(FieldPrefix, z1148143, CreateParameterCall).
            Flowable createStatement = assignment.apply(variableIdentifier.apply(variableName, ((Flowable)(null)), globals).crossCons(env.lookupVariable(Keywords.m148140).apply(env.lookupVariable(Keywords.z1148061).apply(env.lookupVariable(Keywords.z1148141).apply(((Sexp)(CachedAtoms.FieldPrefix)).crossCons(env.lookupVariable(Keywords.z1148143).crossCons(((Sexp)(CachedAtoms.CreateParameterCall)).crossCons(((Flowable)(Compound.nil))))), ((Flowable)(null)), globals).crossCons(((Flowable)(Compound.nil))), ((Flowable)(null)), globals).crossCons(((Flowable)(Compound.nil))), ((Flowable)(null)), globals).crossCons(((Flowable)(Compound.nil)))), ((Flowable)(null)), globals);
            Flowable nameExpression = env.lookupVariable(Keywords.m148094);
            Flowable nameAssignment = env.lookupVariable(Keywords.z1148145);
            Flowable nameMember = env.lookupVariable(Keywords.z1148095);
            Flowable nameTargetIdentifier = env.lookupVariable(Keywords.m148096);
            // Reuses the CachedCompound50 list from variableName; every property target below is
            // built from it.
            Compound nameTargetName = ((CachedAtoms.CachedCompound50) == (null) ? CachedAtoms.CachedCompound50 = new Compound(((Sexp)(CachedAtoms.ParameterVariableName)), ((Compound)(Compound.nil))) : CachedAtoms.CachedCompound50);
            Flowable nameTarget = nameTargetIdentifier.apply(nameTargetName, ((Flowable)(null)), globals);
            Flowable namePropertyIdentifier = env.lookupVariable(Keywords.m148096);
            Compound namePropertyName = ((CachedAtoms.CachedCompound49) == (null) ? CachedAtoms.CachedCompound49 = new Compound(((Sexp)(CachedAtoms.NameProperty)), ((Compound)(Compound.nil))) : CachedAtoms.CachedCompound49);
            // Builds the NameProperty assignment with m148124 as its value. It depends on
            // TranslateParameter having defined m148124 before calling this method.
            Flowable nameStatement = nameExpression.apply(nameAssignment.apply(nameMember.apply(nameTarget.crossCons(namePropertyIdentifier.apply(namePropertyName, ((Flowable)(null)), globals).crossCons(((Flowable)(Compound.nil)))), ((Flowable)(null)), globals).crossCons(env.lookupVariable(Keywords.m148124).crossCons(((Flowable)(Compound.nil)))), ((Flowable)(null)), globals).crossCons(((Flowable)(Compound.nil))), ((Flowable)(null)), globals);
            Flowable typeExpression = env.lookupVariable(Keywords.m148094);
            Flowable typeAssignment = env.lookupVariable(Keywords.z1148145);
            Flowable typeMember = env.lookupVariable(Keywords.z1148095);
            Flowable typeTargetIdentifier = env.lookupVariable(Keywords.m148096);
            Compound typeTargetName = ((CachedAtoms.CachedCompound50) == (null) ? CachedAtoms.CachedCompound50 = new Compound(((Sexp)(CachedAtoms.ParameterVariableName)), ((Compound)(Compound.nil))) : CachedAtoms.CachedCompound50);
            Flowable typeTarget = typeTargetIdentifier.apply(typeTargetName, ((Flowable)(null)), globals);
            Flowable typePropertyIdentifier = env.lookupVariable(Keywords.m148096);
            Compound typePropertyName = ((CachedAtoms.CachedCompound48) == (null) ? CachedAtoms.CachedCompound48 = new Compound(((Sexp)(CachedAtoms.TypeName)), ((Compound)(Compound.nil))) : CachedAtoms.CachedCompound48);
            // The TypeName value comes from ParameterType, which also defines z1148151 in the
            // environment while building it.
            Flowable typeStatement = typeExpression.apply(typeAssignment.apply(typeMember.apply(typeTarget.crossCons(typePropertyIdentifier.apply(typePropertyName, ((Flowable)(null)), globals).crossCons(((Flowable)(Compound.nil)))), ((Flowable)(null)), globals).crossCons(ParameterType(env, globals).crossCons(((Flowable)(Compound.nil)))), ((Flowable)(null)), globals).crossCons(((Flowable)(Compound.nil))), ((Flowable)(null)), globals);
            // dataType is the m148066 test of the DataTypeName lookup against VarWCharTypeCode.
            // Example: if this test gives FALSE and the VarCharTypeCode test run by label 1
            // passes, label 0 returns that passing value and the SizeName statement is built. If
            // both give FALSE, label 0 returns Globals.FALSE and sizeStatement becomes m148024
            // applied to nil.
            Flowable dataType = env.lookupVariable(Keywords.m148066).apply(env.lookupVariable(Keywords.z1148059).apply(env.lookupVariable(Keywords.z1148043).crossAppend(((Sexp)(CachedAtoms.DataTypeName)).crossCons(((Flowable)(Compound.nil)))), ((Flowable)(null)), globals).crossCons(((Sexp)(CachedAtoms.VarWCharTypeCode)).crossCons(((Flowable)(Compound.nil)))), ((Flowable)(null)), globals);
            Flowable sizeStatement;
            // Size is emitted only when the data-type comparison passes the label 1 test, and then
            // label 0 (SizeConditionFallback, then SizeConditionResult). A symbolic result at
            // either step throws instead of choosing.
            if ((dataType.flatmap(new GenericInternalFunction(this, 1, new object[] {
                                env,
                                globals})).getHead() != Globals.FALSE)) {
                // sizeOptional (m148024) wraps the single SizeName assignment so that it can be
                // spliced with crossAppend, like the skipped case.
                Flowable sizeOptional = env.lookupVariable(Keywords.m148024);
                Flowable sizeExpression = env.lookupVariable(Keywords.m148094);
                Flowable sizeAssignment = env.lookupVariable(Keywords.z1148145);
                Flowable sizeMember = env.lookupVariable(Keywords.z1148095);
                Flowable sizeTargetIdentifier = env.lookupVariable(Keywords.m148096);
                Compound sizeTargetName = ((CachedAtoms.CachedCompound50) == (null) ? CachedAtoms.CachedCompound50 = new Compound(((Sexp)(CachedAtoms.ParameterVariableName)), ((Compound)(Compound.nil))) : CachedAtoms.CachedCompound50);
                Flowable sizeTarget = sizeTargetIdentifier.apply(sizeTargetName, ((Flowable)(null)), globals);
                Flowable sizePropertyIdentifier = env.lookupVariable(Keywords.m148096);
                Compound sizePropertyName = ((CachedAtoms.CachedCompound47) == (null) ? CachedAtoms.CachedCompound47 = new Compound(((Sexp)(CachedAtoms.SizeName)), ((Compound)(Compound.nil))) : CachedAtoms.CachedCompound47);
                // The SizeName value is ParameterSize, which defines z1148157 while it is built.
                sizeStatement = sizeOptional.apply(sizeExpression.apply(sizeAssignment.apply(sizeMember.apply(sizeTarget.crossCons(sizePropertyIdentifier.apply(sizePropertyName, ((Flowable)(null)), globals).crossCons(((Flowable)(Compound.nil)))), ((Flowable)(null)), globals).crossCons(ParameterSize(env, globals).crossCons(((Flowable)(Compound.nil)))), ((Flowable)(null)), globals).crossCons(((Flowable)(Compound.nil))), ((Flowable)(null)), globals).crossCons(((Flowable)(Compound.nil))), ((Flowable)(null)), globals);
            }
            else {
                // A skipped size part is m148024 applied to nil and is spliced in the same way as
                // a filled one.
                sizeStatement = env.lookupVariable(Keywords.m148024).apply(((Compound)(Compound.nil)), ((Flowable)(null)), globals);
            }
            Flowable hasPrecision;
            // The flag is inverted: when m148066 of the PrecisionName lookup against the empty
            // string passes, hasPrecision is FALSE, and any other outcome sets it to TRUE.
            if ((env.lookupVariable(Keywords.m148066).apply(env.lookupVariable(Keywords.z1148059).apply(env.lookupVariable(Keywords.z1148043).crossAppend(((Sexp)(CachedAtoms.PrecisionName)).crossCons(((Flowable)(Compound.nil)))), ((Flowable)(null)), globals).crossCons(((Sexp)(CachedAtoms.EmptyString)).crossCons(((Flowable)(Compound.nil)))), ((Flowable)(null)), globals).getHead() != Globals.FALSE)) {
                hasPrecision = Globals.FALSE;
            }
            else {
                hasPrecision = Globals.TRUE;
            }
            // Even with hasPrecision TRUE, PrecisionStatement can return m148024 on nil when its
            // own checks fail.
            Flowable precisionStatement = (hasPrecision.getHead() == Globals.FALSE) ? env.lookupVariable(Keywords.m148024).apply(((Compound)(Compound.nil)), ((Flowable)(null)), globals) : PrecisionStatement(env, globals);
            Flowable directionExpression = env.lookupVariable(Keywords.m148094);
            Flowable directionAssignment = env.lookupVariable(Keywords.z1148145);
            Flowable directionMember = env.lookupVariable(Keywords.z1148095);
            Flowable directionTargetIdentifier = env.lookupVariable(Keywords.m148096);
            Compound directionTargetName = ((CachedAtoms.CachedCompound50) == (null) ? CachedAtoms.CachedCompound50 = new Compound(((Sexp)(CachedAtoms.ParameterVariableName)), ((Compound)(Compound.nil))) : CachedAtoms.CachedCompound50);
            Flowable directionTarget = directionTargetIdentifier.apply(directionTargetName, ((Flowable)(null)), globals);
            Flowable directionPropertyIdentifier = env.lookupVariable(Keywords.m148096);
            Compound directionPropertyName = ((CachedAtoms.CachedCompound45) == (null) ? CachedAtoms.CachedCompound45 = new Compound(((Sexp)(CachedAtoms.DirectionName)), ((Compound)(Compound.nil))) : CachedAtoms.CachedCompound45);
            // The DirectionName assignment is built on every call, with ParameterDirection as its
            // value.
            Flowable directionStatement = directionExpression.apply(directionAssignment.apply(directionMember.apply(directionTarget.crossCons(directionPropertyIdentifier.apply(directionPropertyName, ((Flowable)(null)), globals).crossCons(((Flowable)(Compound.nil)))), ((Flowable)(null)), globals).crossCons(ParameterDirection(env, globals).crossCons(((Flowable)(Compound.nil)))), ((Flowable)(null)), globals).crossCons(((Flowable)(Compound.nil))), ((Flowable)(null)), globals);
            Flowable hasValue;
            // Applies the same inverted empty-string test as hasPrecision, this time to
            // ParamValueName.
            if ((env.lookupVariable(Keywords.m148066).apply(env.lookupVariable(Keywords.z1148059).apply(env.lookupVariable(Keywords.z1148043).crossAppend(((Sexp)(CachedAtoms.ParamValueName)).crossCons(((Flowable)(Compound.nil)))), ((Flowable)(null)), globals).crossCons(((Sexp)(CachedAtoms.EmptyString)).crossCons(((Flowable)(Compound.nil)))), ((Flowable)(null)), globals).getHead() != Globals.FALSE)) {
                hasValue = Globals.FALSE;
            }
            else {
                hasValue = Globals.TRUE;
            }
            // The value part is built differently from the others. Its target and member come from
            // applying the ParameterVariableName and ValueName atoms themselves to nil, not from
            // m148096 identifiers, and its value is ParameterValue.
            Flowable valueStatement = (hasValue.getHead() == Globals.FALSE) ? env.lookupVariable(Keywords.m148024).apply(((Compound)(Compound.nil)), ((Flowable)(null)), globals) : env.lookupVariable(Keywords.m148024).apply(env.lookupVariable(Keywords.m148094).apply(env.lookupVariable(Keywords.z1148145).apply(env.lookupVariable(Keywords.z1148095).apply(((Sexp)(CachedAtoms.ParameterVariableName)).apply(((Compound)(Compound.nil)), ((Flowable)(null)), globals).crossCons(((Sexp)(CachedAtoms.ValueName)).apply(((Compound)(Compound.nil)), ((Flowable)(null)), globals).crossCons(((Flowable)(Compound.nil)))), ((Flowable)(null)), globals).crossCons(ParameterValue(env, globals).crossCons(((Flowable)(Compound.nil)))), ((Flowable)(null)), globals).crossCons(((Flowable)(Compound.nil))), ((Flowable)(null)), globals).crossCons(((Flowable)(Compound.nil))), ((Flowable)(null)), globals);
            Flowable appendExpression = env.lookupVariable(Keywords.m148094);
            Flowable appendCall = env.lookupVariable(Keywords.m148178);
            Flowable appendMember = env.lookupVariable(Keywords.z1148095);
            Flowable parametersMember = env.lookupVariable(Keywords.z1148095);
            // command is the m148096 identifier for z1148141(FieldPrefix, z1148143), the same
            // prefix createStatement uses, but without CreateParameterCall.
            Flowable command = env.lookupVariable(Keywords.m148096).apply(env.lookupVariable(Keywords.z1148141).apply(((Sexp)(CachedAtoms.FieldPrefix)).crossCons(env.lookupVariable(Keywords.z1148143).crossCons(((Flowable)(Compound.nil)))), ((Flowable)(null)), globals).crossCons(((Flowable)(Compound.nil))), ((Flowable)(null)), globals);
            Flowable parametersIdentifier = env.lookupVariable(Keywords.m148096);
            Compound parametersName = ((CachedAtoms.CachedCompound43) == (null) ? CachedAtoms.CachedCompound43 = new Compound(((Sexp)(CachedAtoms.ParametersName)), ((Compound)(Compound.nil))) : CachedAtoms.CachedCompound43);
            // parametersCollection is command's ParametersName member, and appendMethod below is
            // that collection's AppendName member.
            Flowable parametersCollection = parametersMember.apply(command.crossCons(parametersIdentifier.apply(parametersName, ((Flowable)(null)), globals).crossCons(((Flowable)(Compound.nil)))), ((Flowable)(null)), globals);
            Flowable appendIdentifier = env.lookupVariable(Keywords.m148096);
            Compound appendName = ((CachedAtoms.CachedCompound42) == (null) ? CachedAtoms.CachedCompound42 = new Compound(((Sexp)(CachedAtoms.AppendName)), ((Compound)(Compound.nil))) : CachedAtoms.CachedCompound42);
            Flowable appendMethod = appendMember.apply(parametersCollection.crossCons(appendIdentifier.apply(appendName, ((Flowable)(null)), globals).crossCons(((Flowable)(Compound.nil)))), ((Flowable)(null)), globals);
            // z1148183 wraps the single call argument, the ParameterVariableName identifier.
            Flowable argumentList = env.lookupVariable(Keywords.z1148183);
            Flowable appendedIdentifier = env.lookupVariable(Keywords.m148096);
            Compound appendedName = ((CachedAtoms.CachedCompound50) == (null) ? CachedAtoms.CachedCompound50 = new Compound(((Sexp)(CachedAtoms.ParameterVariableName)), ((Compound)(Compound.nil))) : CachedAtoms.CachedCompound50);
            // crossCons adds single statements and crossAppend splices the optional parts. The
            // list therefore holds: create, NameProperty, TypeName, the size part, the precision
            // part, DirectionName, the value part and the Append call, in that order.
            return statements.apply(createStatement.crossCons(nameStatement.crossCons(typeStatement.crossCons(sizeStatement.crossAppend(precisionStatement.crossAppend(directionStatement.crossCons(valueStatement.crossAppend(appendExpression.apply(appendCall.apply(appendMethod.crossCons(argumentList.apply(appendedIdentifier.apply(appendedName, ((Flowable)(null)), globals).crossCons(((Flowable)(Compound.nil))), ((Flowable)(null)), globals).crossCons(((Flowable)(Compound.nil)))), ((Flowable)(null)), globals).crossCons(((Flowable)(Compound.nil))), ((Flowable)(null)), globals).crossCons(((Flowable)(Compound.nil)))))))))), ((Flowable)(null)), globals);
        }
        
        /// <summary>
        /// Defines m148174 as m148152 over the ParamValueName lookup. It then runs
        /// MUtils.the_sexecuting with m148176 on that variable, applies the result to z1148177
        /// called with no arguments, and forces it. The variable's value after those steps is
        /// returned.
        /// </summary>
        public Flowable ParameterValue(Environment env, Globals globals) {
            ((Sexp)(env.defineVariable(Keywords.m148174, env.lookupVariable(Keywords.m148152).apply(env.lookupVariable(Keywords.z1148059).apply(env.lookupVariable(Keywords.z1148043).crossAppend(((Sexp)(CachedAtoms.ParamValueName)).crossCons(((Flowable)(Compound.nil)))), ((Flowable)(null)), globals).crossCons(((Flowable)(Compound.nil))), ((Flowable)(null)), globals)))).forceAllSolutions();
            MUtils.the_sexecuting(Keywords.m148176, env.lookupVariable(Keywords.m148174)).apply(env.lookupVariable(Keywords.z1148177).apply(((Compound)(Compound.nil)), ((Flowable)(null)), globals).crossCons(((Flowable)(Compound.nil))), ((Flowable)(null)), globals).forceAllSolutions();
            return env.lookupVariable(Keywords.m148174);
        }
        
        /// <summary>
        /// Follows the same define-then-process pattern. z1148169 is m148152 over z1148109 applied
        /// to z1148043; the_sexecuting with z1148153 is then given the z1148133 name built from
        /// AdodbName and ParameterDirectionEnumName.
        /// </summary>
        public Flowable ParameterDirection(Environment env, Globals globals) {
            ((Sexp)(env.defineVariable(Keywords.z1148169, env.lookupVariable(Keywords.m148152).apply(env.lookupVariable(Keywords.z1148109).apply(env.lookupVariable(Keywords.z1148043).crossCons(((Flowable)(Compound.nil))), ((Flowable)(null)), globals).crossCons(((Flowable)(Compound.nil))), ((Flowable)(null)), globals)))).forceAllSolutions();
            MUtils.the_sexecuting(Keywords.z1148153, env.lookupVariable(Keywords.z1148169)).apply(env.lookupVariable(Keywords.z1148133).apply(env.lookupVariable(Keywords.m148096).apply(((CachedAtoms.CachedCompound52) == (null) ? CachedAtoms.CachedCompound52 = new Compound(((Sexp)(CachedAtoms.AdodbName)), ((Compound)(Compound.nil))) : CachedAtoms.CachedCompound52), ((Flowable)(null)), globals).crossCons(env.lookupVariable(Keywords.m148096).apply(((CachedAtoms.CachedCompound44) == (null) ? CachedAtoms.CachedCompound44 = new Compound(((Sexp)(CachedAtoms.ParameterDirectionEnumName)), ((Compound)(Compound.nil))) : CachedAtoms.CachedCompound44), ((Flowable)(null)), globals).crossCons(((Flowable)(Compound.nil)))), ((Flowable)(null)), globals).crossCons(((Flowable)(Compound.nil))), ((Flowable)(null)), globals).forceAllSolutions();
            return env.lookupVariable(Keywords.z1148169);
        }
        
        /// <summary>
        /// Stores the PrecisionName lookup in z1148161. Emits a PrecisionName assignment only when
        /// both checks in the condition pass; otherwise it returns m148024 applied to nil, so the
        /// caller can splice either result the same way.
        /// </summary>
        public Flowable PrecisionStatement(Environment env, Globals globals) {
            ((Sexp)(env.defineVariable(Keywords.z1148161, env.lookupVariable(Keywords.z1148059).apply(env.lookupVariable(Keywords.z1148043).crossAppend(((Sexp)(CachedAtoms.PrecisionName)).crossCons(((Flowable)(Compound.nil)))), ((Flowable)(null)), globals)))).forceAllSolutions();
            // m148164 (with ZeroValue) is called only when m148166 on z1148161 is not FALSE. If
            // m148166 gives FALSE, the condition is FALSE without that comparison being made.
            if (((env.lookupVariable(Keywords.m148166).apply(env.lookupVariable(Keywords.z1148161).crossCons(((Flowable)(Compound.nil))), ((Flowable)(null)), globals).getHead() == Globals.FALSE) ? ((Flowable)(Globals.FALSE)) : env.lookupVariable(Keywords.m148164).apply(env.lookupVariable(Keywords.z1148161).crossCons(((Sexp)(CachedAtoms.ZeroValue)).crossCons(((Flowable)(Compound.nil)))), ((Flowable)(null)), globals)).getHead() != Globals.FALSE) {
                // The precision value is z1148161 itself, not passed through m148152 the way the
                // size, type and direction values are.
                return env.lookupVariable(Keywords.m148024).apply(env.lookupVariable(Keywords.m148094).apply(env.lookupVariable(Keywords.z1148145).apply(env.lookupVariable(Keywords.z1148095).apply(env.lookupVariable(Keywords.m148096).apply(((CachedAtoms.CachedCompound50) == (null) ? CachedAtoms.CachedCompound50 = new Compound(((Sexp)(CachedAtoms.ParameterVariableName)), ((Compound)(Compound.nil))) : CachedAtoms.CachedCompound50), ((Flowable)(null)), globals).crossCons(env.lookupVariable(Keywords.m148096).apply(((CachedAtoms.CachedCompound46) == (null) ? CachedAtoms.CachedCompound46 = new Compound(((Sexp)(CachedAtoms.PrecisionName)), ((Compound)(Compound.nil))) : CachedAtoms.CachedCompound46), ((Flowable)(null)), globals).crossCons(((Flowable)(Compound.nil)))), ((Flowable)(null)), globals).crossCons(env.lookupVariable(Keywords.z1148161).crossCons(((Flowable)(Compound.nil)))), ((Flowable)(null)), globals).crossCons(((Flowable)(Compound.nil))), ((Flowable)(null)), globals).crossCons(((Flowable)(Compound.nil))), ((Flowable)(null)), globals);
            }
            else {
                return env.lookupVariable(Keywords.m148024).apply(((Compound)(Compound.nil)), ((Flowable)(null)), globals);
            }
        }
        
        /// <summary>
        /// Label 1 continuation on the result of the VarWCharTypeCode test. A non-FALSE result
        /// passes through unchanged; a FALSE result runs the VarCharTypeCode test on the same
        /// DataTypeName lookup and sends its stream to label 0. Together the two labels act as an
        /// or of both tests.
        /// </summary>
        public Flowable SizeConditionFallback(Sexp arg, Environment env, Globals globals) {
            Flowable tailMonad;
            // A symbolic result cannot pick a branch, so it throws UnknownErrorException.
            if ((arg.symbolicP() == true)) {
                throw new UnknownErrorException("Condition not reducible to constant");
            }
            // FALSE means the VarWCharTypeCode test failed, so the VarCharTypeCode test is tried
            // next.
            if ((arg == Globals.FALSE)) {
                tailMonad = env.lookupVariable(Keywords.m148066).apply(env.lookupVariable(Keywords.z1148059).apply(env.lookupVariable(Keywords.z1148043).crossAppend(((Sexp)(CachedAtoms.DataTypeName)).crossCons(((Flowable)(Compound.nil)))), ((Flowable)(null)), globals).crossCons(((Sexp)(CachedAtoms.VarCharTypeCode)).crossCons(((Flowable)(Compound.nil)))), ((Flowable)(null)), globals);
                return tailMonad.flatmap(new GenericInternalFunction(this, 0, new object[] {
                                    env,
                                    globals}));
            }
            else {
                // Any other constant means the first test passed. It is returned as is, and label
                // 0 is not used.
                return arg;
            }
        }
        
        /// <summary>
        /// Label 0 continuation. Maps a FALSE test result to Globals.FALSE and passes any other
        /// constant through; symbolic input throws, as in label 1.
        /// </summary>
        public Flowable SizeConditionResult(Sexp arg, Environment env, Globals globals) {
            bool tmp30;
            if ((arg.symbolicP() == true)) {
                throw new UnknownErrorException("Condition not reducible to constant");
            }
            tmp30 = ((arg == Globals.FALSE)==true);
            if (tmp30) {
                return Globals.FALSE;
            }
            else {
                return arg;
            }
        }
        
        /// <summary>
        /// Defines z1148157 as m148152 over the SizeName lookup. It then applies the_sexecuting
        /// with z1148153 on that variable to z1148087 called with no arguments, and returns the
        /// variable.
        /// </summary>
        public Flowable ParameterSize(Environment env, Globals globals) {
            ((Sexp)(env.defineVariable(Keywords.z1148157, env.lookupVariable(Keywords.m148152).apply(env.lookupVariable(Keywords.z1148059).apply(env.lookupVariable(Keywords.z1148043).crossAppend(((Sexp)(CachedAtoms.SizeName)).crossCons(((Flowable)(Compound.nil)))), ((Flowable)(null)), globals).crossCons(((Flowable)(Compound.nil))), ((Flowable)(null)), globals)))).forceAllSolutions();
            MUtils.the_sexecuting(Keywords.z1148153, env.lookupVariable(Keywords.z1148157)).apply(env.lookupVariable(Keywords.z1148087).apply(((Compound)(Compound.nil)), ((Flowable)(null)), globals).crossCons(((Flowable)(Compound.nil))), ((Flowable)(null)), globals).forceAllSolutions();
            return env.lookupVariable(Keywords.z1148157);
        }
        
        /// <summary>
        /// Defines z1148151 as m148152 over m148092 applied to z1148043. It then gives
        /// the_sexecuting with z1148153 the z1148133 name built from AdodbName and
        /// DataTypeEnumName, and returns z1148151.
        /// </summary>
        public Flowable ParameterType(Environment env, Globals globals) {
            ((Sexp)(env.defineVariable(Keywords.z1148151, env.lookupVariable(Keywords.m148152).apply(env.lookupVariable(Keywords.m148092).apply(env.lookupVariable(Keywords.z1148043).crossCons(((Flowable)(Compound.nil))), ((Flowable)(null)), globals).crossCons(((Flowable)(Compound.nil))), ((Flowable)(null)), globals)))).forceAllSolutions();
            MUtils.the_sexecuting(Keywords.z1148153, env.lookupVariable(Keywords.z1148151)).apply(env.lookupVariable(Keywords.z1148133).apply(env.lookupVariable(Keywords.m148096).apply(((CachedAtoms.CachedCompound52) == (null) ? CachedAtoms.CachedCompound52 = new Compound(((Sexp)(CachedAtoms.AdodbName)), ((Compound)(Compound.nil))) : CachedAtoms.CachedCompound52), ((Flowable)(null)), globals).crossCons(env.lookupVariable(Keywords.m148096).apply(((CachedAtoms.CachedCompound59) == (null) ? CachedAtoms.CachedCompound59 = new Compound(((Sexp)(CachedAtoms.DataTypeEnumName)), ((Compound)(Compound.nil))) : CachedAtoms.CachedCompound59), ((Flowable)(null)), globals).crossCons(((Flowable)(Compound.nil)))), ((Flowable)(null)), globals).crossCons(((Flowable)(Compound.nil))), ((Flowable)(null)), globals).forceAllSolutions();
            return env.lookupVariable(Keywords.z1148151);
        }
        
        /// <summary>
        /// Accepts exactly one argument. (x) binds z1148043 to x in a fresh frame; () or (x y)
        /// returns the empty stream, which apply then handles through its exp fallback.
        /// </summary>
        public Flowable BindDirectionParameter(Compound exp, Environment env, Globals globals) {
            Frame mframe2;
            mframe2 = PairFrame.nil;
            if (!((exp == Compound.nil) || (exp.cdr != Compound.nil))) {
                mframe2 = mframe2.addBinding(new Binding(Keywords.z1148043, ((Flowable)(exp.car))));
                return mframe2;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Stores the DirectionName lookup in z1148111. FourValue gives the m148094 form of the
        /// AdParamReturnValueName identifier, and any other value gives AdParamInputName.
        /// </summary>
        public Flowable MapDirection(Environment env, Globals globals) {
            ((Sexp)(env.defineVariable(Keywords.z1148111, env.lookupVariable(Keywords.z1148059).apply(env.lookupVariable(Keywords.z1148043).crossAppend(((Sexp)(CachedAtoms.DirectionName)).crossCons(((Flowable)(Compound.nil)))), ((Flowable)(null)), globals)))).forceAllSolutions();
            if ((env.lookupVariable(Keywords.m148066).apply(env.lookupVariable(Keywords.z1148111).crossCons(((Sexp)(CachedAtoms.FourValue)).crossCons(((Flowable)(Compound.nil)))), ((Flowable)(null)), globals).getHead() != Globals.FALSE)) {
                return env.lookupVariable(Keywords.m148094).apply(env.lookupVariable(Keywords.m148096).apply(((CachedAtoms.CachedCompound53) == (null) ? CachedAtoms.CachedCompound53 = new Compound(((Sexp)(CachedAtoms.AdParamReturnValueName)), ((Compound)(Compound.nil))) : CachedAtoms.CachedCompound53), ((Flowable)(null)), globals).crossCons(((Flowable)(Compound.nil))), ((Flowable)(null)), globals);
            }
            else {
                return env.lookupVariable(Keywords.m148094).apply(env.lookupVariable(Keywords.m148096).apply(((CachedAtoms.CachedCompound54) == (null) ? CachedAtoms.CachedCompound54 = new Compound(((Sexp)(CachedAtoms.AdParamInputName)), ((Compound)(Compound.nil))) : CachedAtoms.CachedCompound54), ((Flowable)(null)), globals).crossCons(((Flowable)(Compound.nil))), ((Flowable)(null)), globals);
            }
        }
        
        /// <summary>
        /// Same one-argument check as BindDirectionParameter, used by closure 1.
        /// </summary>
        public Flowable BindDataTypeParameter(Compound exp, Environment env, Globals globals) {
            Frame mframe2;
            mframe2 = PairFrame.nil;
            if (!((exp == Compound.nil) || (exp.cdr != Compound.nil))) {
                mframe2 = mframe2.addBinding(new Binding(Keywords.z1148043, ((Flowable)(exp.car))));
                return mframe2;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Tests the DataTypeName lookup, stored in m148056, in order: ThreeValue gives
        /// AdIntegerName, DbNumericTypeCode gives AdNumericName, VarCharTypeCode gives
        /// AdVarCharName and VarWCharTypeCode gives AdVarWCharName. Each result is z1148095 over
        /// the DataTypeEnumName identifier and the member identifier, wrapped by m148094. The first
        /// passing test wins.
        /// </summary>
        public Flowable MapDataType(Environment env, Globals globals) {
            ((Sexp)(env.defineVariable(Keywords.m148056, env.lookupVariable(Keywords.z1148059).apply(env.lookupVariable(Keywords.z1148043).crossAppend(((Sexp)(CachedAtoms.DataTypeName)).crossCons(((Flowable)(Compound.nil)))), ((Flowable)(null)), globals)))).forceAllSolutions();
            if ((env.lookupVariable(Keywords.m148066).apply(env.lookupVariable(Keywords.m148056).crossCons(((Sexp)(CachedAtoms.ThreeValue)).crossCons(((Flowable)(Compound.nil)))), ((Flowable)(null)), globals).getHead() != Globals.FALSE)) {
                return env.lookupVariable(Keywords.m148094).apply(env.lookupVariable(Keywords.z1148095).apply(env.lookupVariable(Keywords.m148096).apply(((CachedAtoms.CachedCompound59) == (null) ? CachedAtoms.CachedCompound59 = new Compound(((Sexp)(CachedAtoms.DataTypeEnumName)), ((Compound)(Compound.nil))) : CachedAtoms.CachedCompound59), ((Flowable)(null)), globals).crossCons(env.lookupVariable(Keywords.m148096).apply(((CachedAtoms.CachedCompound55) == (null) ? CachedAtoms.CachedCompound55 = new Compound(((Sexp)(CachedAtoms.AdIntegerName)), ((Compound)(Compound.nil))) : CachedAtoms.CachedCompound55), ((Flowable)(null)), globals).crossCons(((Flowable)(Compound.nil)))), ((Flowable)(null)), globals).crossCons(((Flowable)(Compound.nil))), ((Flowable)(null)), globals);
            }
            else if ((env.lookupVariable(Keywords.m148066).apply(env.lookupVariable(Keywords.m148056).crossCons(((Sexp)(CachedAtoms.DbNumericTypeCode)).crossCons(((Flowable)(Compound.nil)))), ((Flowable)(null)), globals).getHead() != Globals.FALSE)) {
                return env.lookupVariable(Keywords.m148094).apply(env.lookupVariable(Keywords.z1148095).apply(env.lookupVariable(Keywords.m148096).apply(((CachedAtoms.CachedCompound59) == (null) ? CachedAtoms.CachedCompound59 = new Compound(((Sexp)(CachedAtoms.DataTypeEnumName)), ((Compound)(Compound.nil))) : CachedAtoms.CachedCompound59), ((Flowable)(null)), globals).crossCons(env.lookupVariable(Keywords.m148096).apply(((CachedAtoms.CachedCompound58) == (null) ? CachedAtoms.CachedCompound58 = new Compound(((Sexp)(CachedAtoms.AdNumericName)), ((Compound)(Compound.nil))) : CachedAtoms.CachedCompound58), ((Flowable)(null)), globals).crossCons(((Flowable)(Compound.nil)))), ((Flowable)(null)), globals).crossCons(((Flowable)(Compound.nil))), ((Flowable)(null)), globals);
            }
            else if ((env.lookupVariable(Keywords.m148066).apply(env.lookupVariable(Keywords.m148056).crossCons(((Sexp)(CachedAtoms.VarCharTypeCode)).crossCons(((Flowable)(Compound.nil)))), ((Flowable)(null)), globals).getHead() != Globals.FALSE)) {
                return env.lookupVariable(Keywords.m148094).apply(env.lookupVariable(Keywords.z1148095).apply(env.lookupVariable(Keywords.m148096).apply(((CachedAtoms.CachedCompound59) == (null) ? CachedAtoms.CachedCompound59 = new Compound(((Sexp)(CachedAtoms.DataTypeEnumName)), ((Compound)(Compound.nil))) : CachedAtoms.CachedCompound59), ((Flowable)(null)), globals).crossCons(env.lookupVariable(Keywords.m148096).apply(((CachedAtoms.CachedCompound56) == (null) ? CachedAtoms.CachedCompound56 = new Compound(((Sexp)(CachedAtoms.AdVarCharName)), ((Compound)(Compound.nil))) : CachedAtoms.CachedCompound56), ((Flowable)(null)), globals).crossCons(((Flowable)(Compound.nil)))), ((Flowable)(null)), globals).crossCons(((Flowable)(Compound.nil))), ((Flowable)(null)), globals);
            }
            else if ((env.lookupVariable(Keywords.m148066).apply(env.lookupVariable(Keywords.m148056).crossCons(((Sexp)(CachedAtoms.VarWCharTypeCode)).crossCons(((Flowable)(Compound.nil)))), ((Flowable)(null)), globals).getHead() != Globals.FALSE)) {
                return env.lookupVariable(Keywords.m148094).apply(env.lookupVariable(Keywords.z1148095).apply(env.lookupVariable(Keywords.m148096).apply(((CachedAtoms.CachedCompound59) == (null) ? CachedAtoms.CachedCompound59 = new Compound(((Sexp)(CachedAtoms.DataTypeEnumName)), ((Compound)(Compound.nil))) : CachedAtoms.CachedCompound59), ((Flowable)(null)), globals).crossCons(env.lookupVariable(Keywords.m148096).apply(((CachedAtoms.CachedCompound57) == (null) ? CachedAtoms.CachedCompound57 = new Compound(((Sexp)(CachedAtoms.AdVarWCharName)), ((Compound)(Compound.nil))) : CachedAtoms.CachedCompound57), ((Flowable)(null)), globals).crossCons(((Flowable)(Compound.nil)))), ((Flowable)(null)), globals).crossCons(((Flowable)(Compound.nil))), ((Flowable)(null)), globals);
            }
            else if ((((Sexp)(Globals.TRUE)).getHead() != Globals.FALSE)) {
                return env.lookupVariable(Keywords.m148094).apply(env.lookupVariable(Keywords.z1148095).apply(env.lookupVariable(Keywords.m148096).apply(((CachedAtoms.CachedCompound59) == (null) ? CachedAtoms.CachedCompound59 = new Compound(((Sexp)(CachedAtoms.DataTypeEnumName)), ((Compound)(Compound.nil))) : CachedAtoms.CachedCompound59), ((Flowable)(null)), globals).crossCons(env.lookupVariable(Keywords.m148096).apply(((CachedAtoms.CachedCompound58) == (null) ? CachedAtoms.CachedCompound58 = new Compound(((Sexp)(CachedAtoms.AdNumericName)), ((Compound)(Compound.nil))) : CachedAtoms.CachedCompound58), ((Flowable)(null)), globals).crossCons(((Flowable)(Compound.nil)))), ((Flowable)(null)), globals).crossCons(((Flowable)(Compound.nil))), ((Flowable)(null)), globals);
            }
            else {
                return Globals.FALSE;
            }
        }
        
        /// <summary>
        /// Same one-argument check, used by closure 0.
        /// </summary>
        public Flowable BindSizeParameter(Compound exp, Environment env, Globals globals) {
            Frame mframe2;
            mframe2 = PairFrame.nil;
            if (!((exp == Compound.nil) || (exp.cdr != Compound.nil))) {
                mframe2 = mframe2.addBinding(new Binding(Keywords.z1148043, ((Flowable)(exp.car))));
                return mframe2;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Chooses one of three zero-argument calls by the DataTypeName lookup, stored in m148056,
        /// the same variable MapDataType defines. ThreeValue, DbNumericTypeCode and any unmatched
        /// value call z1148087; DbDateTypeCode calls z1148089; VarCharTypeCode or VarWCharTypeCode
        /// call m148088.
        /// </summary>
        public Flowable SelectByDataType(Environment env, Globals globals) {
            ((Sexp)(env.defineVariable(Keywords.m148056, env.lookupVariable(Keywords.z1148059).apply(env.lookupVariable(Keywords.z1148043).crossAppend(((Sexp)(CachedAtoms.DataTypeName)).crossCons(((Flowable)(Compound.nil)))), ((Flowable)(null)), globals)))).forceAllSolutions();
            // Each FALSE test moves one level deeper into the nested conditional. Example: for a
            // value that passes only the VarCharTypeCode test, the first three tests give FALSE,
            // the fourth passes, and m148088 is applied to nil; no further tests run.
            return (env.lookupVariable(Keywords.m148066).apply(env.lookupVariable(Keywords.m148056).crossCons(((Sexp)(CachedAtoms.ThreeValue)).crossCons(((Flowable)(Compound.nil)))), ((Flowable)(null)), globals).getHead() == Globals.FALSE
                ? (env.lookupVariable(Keywords.m148066).apply(env.lookupVariable(Keywords.m148056).crossCons(((Sexp)(CachedAtoms.DbNumericTypeCode)).crossCons(((Flowable)(Compound.nil)))), ((Flowable)(null)), globals).getHead() == Globals.FALSE
                    ? (env.lookupVariable(Keywords.m148066).apply(env.lookupVariable(Keywords.m148056).crossCons(((Sexp)(CachedAtoms.DbDateTypeCode)).crossCons(((Flowable)(Compound.nil)))), ((Flowable)(null)), globals).getHead() == Globals.FALSE
                        ? (env.lookupVariable(Keywords.m148066).apply(env.lookupVariable(Keywords.m148056).crossCons(((Sexp)(CachedAtoms.VarCharTypeCode)).crossCons(((Flowable)(Compound.nil)))), ((Flowable)(null)), globals).getHead() == Globals.FALSE
                            ? (env.lookupVariable(Keywords.m148066).apply(env.lookupVariable(Keywords.m148056).crossCons(((Sexp)(CachedAtoms.VarWCharTypeCode)).crossCons(((Flowable)(Compound.nil)))), ((Flowable)(null)), globals).getHead() == Globals.FALSE
                                ? (((Sexp)(Globals.TRUE)).getHead() == Globals.FALSE ? ((Flowable)(Globals.FALSE)) : env.lookupVariable(Keywords.z1148087).apply(((Compound)(Compound.nil)), ((Flowable)(null)), globals))
                                : env.lookupVariable(Keywords.m148088).apply(((Compound)(Compound.nil)), ((Flowable)(null)), globals))
                            : env.lookupVariable(Keywords.m148088).apply(((Compound)(Compound.nil)), ((Flowable)(null)), globals))
                        : env.lookupVariable(Keywords.z1148089).apply(((Compound)(Compound.nil)), ((Flowable)(null)), globals))
                    : env.lookupVariable(Keywords.z1148087).apply(((Compound)(Compound.nil)), ((Flowable)(null)), globals))
                : env.lookupVariable(Keywords.z1148087).apply(((Compound)(Compound.nil)), ((Flowable)(null)), globals));
        }
        
        /// <summary>
        /// Continuation entry for the promises and internal functions created by this class. The
        /// label picks the method, and state holds what that creator stored. Labels 7, 5 and 3
        /// resume a scan past the cell in state[0]; labels 6, 4 and 2 receive a matched frame in
        /// arg; labels 1 and 0 receive a test result in arg.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg) {
            Flowable result = null;
            switch (label) {
                case 7:
                    // state[0] is the cell where the previous match was found, so .cdr moves past
                    // it. state[2] is the frame from before the prefix binding, so the new scan
                    // binds a fresh prefix segment.
                    result = ScanRealNameFrom(((Compound)(state[0])).cdr, ((Compound)(state[1])), ((Frame)(state[2])), ((Environment)(state[3])), ((Globals)(state[4])));
                    break;
                case 6:
                    // arg is a frame produced by the functor match, cast to Frame; state[0] is the
                    // rest that follows the matched element.
                    result = BindRealNameRest(((Compound)(state[0])), ((Frame)((object)(arg))), ((Environment)(state[1])), ((Globals)(state[2])));
                    break;
                case 5:
                    result = ScanReturnDirectionFrom(((Compound)(state[0])).cdr, ((Compound)(state[1])), ((Frame)(state[2])), ((Environment)(state[3])), ((Globals)(state[4])));
                    break;
                case 4:
                    result = BindReturnDirectionRest(((Compound)(state[0])), ((Frame)((object)(arg))), ((Environment)(state[1])), ((Globals)(state[2])));
                    break;
                case 3:
                    result = ScanDirectionFrom(((Compound)(state[0])).cdr, ((Compound)(state[1])), ((Frame)(state[2])), ((Environment)(state[3])), ((Globals)(state[4])));
                    break;
                case 2:
                    result = BindDirectionRest(((Compound)(state[0])), ((Frame)((object)(arg))), ((Environment)(state[1])), ((Globals)(state[2])));
                    break;
                case 1:
                    // arg is one element of the VarWCharTypeCode test stream; state carries the
                    // environment and globals for the follow-up test.
                    result = SizeConditionFallback(arg, ((Environment)(state[0])), ((Globals)(state[1])));
                    break;
                case 0:
                    result = SizeConditionResult(arg, ((Environment)(state[0])), ((Globals)(state[1])));
                    break;
            }
            return result;
        }
        
        /// <summary>
        /// Chooses which body apply runs (0 to 3); getcopy copies it into the new instance.
        /// </summary>
        public int closureid = 0;
        
        /// <summary>
        /// globals is accepted but not stored; only env is passed to the base class.
        /// </summary>
        public SegmentStep(int cid, Environment env, Globals globals) : base(env) {
            closureid = cid;
        }
        
        /// <summary>
        /// Runs the body selected by closureid on args. When the argument shape is rejected,
        /// bindings becomes the empty stream, and exp then decides the result.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals) {
            Flowable result = null;
            Flowable bindings = null;
            switch (closureid) {
                case 3:
                    // Closure 3 takes no arguments. It runs TranslateParameter in env extended by
                    // an empty frame; any arguments are rejected.
                    if ((args == Compound.nil)) {
                        bindings = PairFrame.nil;
                        result = TranslateParameter(env.adjoin(((Frame)((object)(bindings.getHead())))), globals);
                    }
                    else {
                        bindings = KStream.theEmptyStream;
                    }
                    break;
                case 2:
                    // Closures 2, 1 and 0 need exactly one argument, which is bound to z1148043 in
                    // the adjoined frame before the body runs.
                    bindings = BindDirectionParameter(args, env, globals);
                    if ((bindings != KStream.theEmptyStream)) {
                        result = MapDirection(env.adjoin(((Frame)((object)(bindings.getHead())))), globals);
                    }
                    break;
                case 1:
                    bindings = BindDataTypeParameter(args, env, globals);
                    if ((bindings != KStream.theEmptyStream)) {
                        result = MapDataType(env.adjoin(((Frame)((object)(bindings.getHead())))), globals);
                    }
                    break;
                case 0:
                    bindings = BindSizeParameter(args, env, globals);
                    if ((bindings != KStream.theEmptyStream)) {
                        result = SelectByDataType(env.adjoin(((Frame)((object)(bindings.getHead())))), globals);
                    }
                    break;
            }
            // Handles rejected arguments: an exp identical to z1148023 gives the empty stream, a
            // SymbolAtom exp is returned as the result, and anything else throws
            // OutOfTheLanguageException carrying exp.
            if ((bindings == KStream.theEmptyStream)) {
                if (((object)(exp) == (object)(Keywords.z1148023))) {
                    result = KStream.theEmptyStream;
                }
                else if ((exp is SymbolAtom)) {
                    result = exp;
                }
                else {
                    throw new OutOfTheLanguageException(exp);
                }
            }
            return result;
        }
        
        /// <summary>
        /// Builds a new instance over the given environment with the same closureid. globals is
        /// passed as null because the constructor does not use it.
        /// </summary>
        public override ClosureAtom getcopy(Environment env) {
            return new SegmentStep(closureid, env, null);
        }
    }
}
