/*
 * Implements four rule bodies of an interpreted program as one closure, picked by an id: each
 * takes exactly one argument, binds it to a symbol in a new frame, and runs a body against the
 * adjoined environment. Bodies read and update hash tables held in the environment, such as
 * InterfaceInfo and ClassesWithInterface. Several bodies split a string's characters at a
 * separator character with backtracking segment matchers. Any later alternatives come back lazily
 * through promises and stream functions that re-enter the closure through call with a numeric
 * label and a saved state array.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_joufsgbdft_nbobhfs_mtq
{
    using global::System;
    using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
    using global::Zenletia.Kablok.Runtime.evaluator.streams;
    using global::Zenletia.Kablok.Runtime.evaluator.environments;
    using global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using global::Zenletia.Kablok.Runtime.evaluator;
    using global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using global::Zenletia.Kablok.Runtime.exceptions;
    using global::Zenletia.Kablok.Runtime.parser;
    using global::Zenletia.Kablok.Runtime.utils;
    using global::Zenletia.Kablok.Runtime.matcher;
    using global::Zenletia.Kablok.Runtime.parser.sexpressions;
    
    /// <summary>
    /// The closure id chosen at construction stays fixed; apply dispatches on it, and call resumes
    /// the deferred matching steps that the methods below schedule.
    /// </summary>
    [Serializable()]
    public class RuleClosure : ClosureAtom
    {
        /// <summary>
        /// Argument pattern for rule 3: succeeds only when args is a one-element list, and returns
        /// a fresh frame binding ClassName to that element; an empty list or two or more elements
        /// give the empty stream.
        /// </summary>
        public Flowable BindSingleArgument (Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            if ((exp != Compound.nil && exp.cdr == Compound.nil))
            {
                cframe = cframe.addBinding(new Binding(MigrationSymbols.ClassName, (Flowable) exp.car));
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Removes the entry for ClassName from InterfaceInfo.
        /// </summary>
        public Flowable ProcessSingleMatch (Environment env, Globals globals)
        {
            return env.lookupVariable(MigrationSymbols.RemHash).@apply(env.lookupVariable(MigrationSymbols.ClassName).crossCons(env.lookupVariable(MigrationSymbols.InterfaceInfo).crossCons(Compound.nil)), null, globals);
        }
        
        /// <summary>
        /// Argument pattern for rule 2: for a one-element list, binds InterfaceName to the element
        /// and then applies the string guard in ContinueMatch; any other shape fails with the empty
        /// stream.
        /// </summary>
        public Flowable MatchFirstPattern (Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            if ((exp != Compound.nil && exp.cdr == Compound.nil))
            {
                return ContinueMatch(BindMatchedPattern(exp.car, cframe, env, globals), env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Guard stage: with the pattern's frame adjoined, evaluates BuildMatchQuery and keeps the
        /// frame only where the guard is not FALSE. An empty guard result fails the match, and a
        /// lone FALSE fails it too.
        /// </summary>
        public Flowable ContinueMatch (Flowable matchresult, Environment env, Globals globals)
        {
            Flowable result;
            bool cond;
            cond = !(matchresult == KStream.theEmptyStream);
            if (!cond)
            {
                return KStream.theEmptyStream;
            }
            else
            {
                result = null;
                result = BuildMatchQuery(env.adjoin((Frame) matchresult), globals);
                cond = !(result == KStream.theEmptyStream);
                if (!cond)
                {
                    result = KStream.theEmptyStream;
                }
                else
                {
                    // A guard yielding several values is filtered lazily: label 4 of call returns
                    // the saved frame for each non-FALSE value and drops FALSE ones.
                    cond = !result.isSingletonStream();
                    if (!cond)
                    {
                        cond = result == Globals.FALSE;
                        if (!cond)
                        {
                            result = matchresult;
                        }
                        else
                        {
                            result = KStream.theEmptyStream;
                        }
                    }
                    else
                    {
                        result = result.flatmap(new GenericInternalFunction(this, 4, new object[] {matchresult}));
                    }
                }
                return result;
            }
        }
        
        /// <summary>
        /// Guard expression: applies the function bound to IsString to the value of InterfaceName.
        /// </summary>
        public Flowable BuildMatchQuery (Environment env, Globals globals)
        {
            return env.lookupVariable(MigrationSymbols.IsString).@apply(env.lookupVariable(MigrationSymbols.InterfaceName).crossCons(Compound.nil), null, globals);
        }
        
        public Flowable BindMatchedPattern (Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(MigrationSymbols.InterfaceName, (Flowable) exp));
            return cframe;
        }
        
        /// <summary>
        /// Rule 2 body: Result is defined as TRUE when IsNull reports that GetHash of InterfaceName
        /// in InterfaceInfo is not null, and FALSE otherwise.
        /// </summary>
        public Flowable CheckAndDefineFlag (Environment env, Globals globals)
        {
            ((Sexp) env.defineVariable(MigrationSymbols.Result, (env.lookupVariable(MigrationSymbols.IsNull).@apply(env.lookupVariable(MigrationSymbols.GetHash).@apply(env.lookupVariable(MigrationSymbols.InterfaceName).crossCons(env.lookupVariable(MigrationSymbols.InterfaceInfo).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).getHead() != Globals.FALSE? Globals.FALSE : Globals.TRUE))).forceAllSolutions();
            // Acts as an or: a non-FALSE Result is returned directly, and only a FALSE one falls
            // through to ResolveBodyMatch, which retries with the last part of the name.
            return ((env.lookupVariable(MigrationSymbols.Result).getHead() != Globals.FALSE? Globals.FALSE : Globals.TRUE).getHead() == Globals.FALSE? (Flowable)env.lookupVariable(MigrationSymbols.Result) : ResolveBodyMatch(env, globals));
        }
        
        /// <summary>
        /// Splits the InterfaceName string at its last separator, then tests whether the key made
        /// by StringKeyword from the characters after it has a non-null GetHash entry in
        /// InterfaceInfo. It returns TRUE or FALSE, and FALSE also covers a non-string name and a
        /// name with no separator.
        /// </summary>
        public Flowable ResolveBodyMatch (Environment env, Globals globals)
        {
            Sexp exp = env.lookupVariable(MigrationSymbols.InterfaceName).getHead();
            Flowable result = null;
            Frame cframe = PairFrame.nil;
            if ((result = MatchStringLiteral(exp, cframe, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame) result.getHead());
                // Only the first solution frame is adjoined, so LeftSide and RightSide here come
                // from the first split the matcher found.
                return (env.lookupVariable(MigrationSymbols.IsNull).@apply(env.lookupVariable(MigrationSymbols.GetHash).@apply(env.lookupVariable(MigrationSymbols.StringKeyword).@apply(env.lookupVariable(MigrationSymbols.RightSide).crossAppend(Compound.nil), null, globals).crossCons(env.lookupVariable(MigrationSymbols.InterfaceInfo).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).getHead() != Globals.FALSE? Globals.FALSE : Globals.TRUE);
            }
            else
            {
                result = PairFrame.nil;
                return Globals.FALSE;
            }
        }
        
        public Flowable MatchStringLiteral (Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp is StringAtom)
            {
                // The string is turned into a list of characters so the segment matchers can walk
                // it cell by cell.
                return MatchCharList((((StringAtom) exp)).toCharList(), cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable MatchCharList (Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return MatchSegmentPattern(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Matches LeftSide, a separator, then RightSide, trying the shortest LeftSide first. With
        /// the characters a S b S c, where S is the separator, LeftSide is tried as empty, a, a S,
        /// and so on. The tail check fails at the first S because b S c still contains a separator,
        /// and succeeds at the second S, binding LeftSide to a S b and RightSide to c.
        /// </summary>
        public Flowable MatchSegmentPattern (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame cframe_orig = cframe;
            Flowable result = null;
            SegmentAtom segment = new SegmentAtom(iseg, exp);
            // The frame holds this one segment object, and setEnd below widens it in place, so
            // each tail attempt sees LeftSide ending at the current scan position.
            cframe = cframe.addBinding(new Binding(MigrationSymbols.LeftSide, (Flowable) segment));
            while (exp != Compound.nil)
            {
                if ((result = MatchSegmentTail(exp, cframe, env, globals)) != KStream.theEmptyStream)
                {
                    // After the first success, further split points are left to a promise; label 3
                    // restarts one cell later from the unextended frame and builds a new segment,
                    // so the widened one is not reused.
                    return result.interleave(new GenericPromise(this, 3, new object[] {exp, iseg, cframe_orig, env, globals}));
                }
                exp = exp.cdr;
                segment.setEnd(exp);
            }
            // Reached only after every cell has been tried; with exp at the end of the list the
            // tail check returns the empty stream.
            return MatchSegmentTail(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Requires the current character to equal the separator, then skips it and matches the
        /// remainder as RightSide; anything else, including the end of the list, fails.
        /// </summary>
        public Flowable MatchSegmentTail (Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp != Compound.nil && exp.car.equalp(ClassSymbols.SeparatorChar)))
            {
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            return MatchSegmentElements(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Binds RightSide to the rest of the list and checks each character in turn, so the match
        /// succeeds only when no further separator follows. The returned frame is the one carrying
        /// RightSide.
        /// </summary>
        public Flowable MatchSegmentElements (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Flowable result = null;
            Frame cframe_orig = cframe;
            SegmentAtom segment = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(MigrationSymbols.RightSide, (Flowable) segment));
            while (exp != Compound.nil)
            {
                if ((result = MatchSingleElement(exp.car, cframe_orig, env, globals)) != KStream.theEmptyStream)
                {
                    exp = exp.cdr;
                    // A single frame from the element check replaces the checking frame and
                    // scanning continues in the loop; a stream with more frames is resumed per
                    // frame through label 2 of call.
                    if ((result.isSingletonStream()))
                    {
                        cframe_orig = (Frame) result.getHead();
                    }
                    else
                    {
                        return result.flatmap(new GenericInternalFunction(this, 2, new object[] {exp, iseg, env, globals}));
                    }
                }
                else
                {
                    // An element equal to the separator stops the scan here, and since exp is not
                    // at the end, MatchEndOfInput fails the whole tail.
                    return MatchEndOfInput(exp, cframe, env, globals);
                }
                segment.setEnd(exp);
            }
            return MatchEndOfInput(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Inverts MatchConstantTag: a separator character yields the empty stream, and any other
        /// character passes the frame through unchanged.
        /// </summary>
        public Flowable MatchSingleElement (Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (MatchConstantTag(exp, cframe, env, globals) != KStream.theEmptyStream)
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }
        
        /// <summary>
        /// Succeeds with the frame only when the whole character list has been used up.
        /// </summary>
        public Flowable MatchEndOfInput (Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp == Compound.nil)
            {
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable MatchConstantTag (Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!exp.equalp(ClassSymbols.SeparatorChar))
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }
        
        /// <summary>
        /// Argument pattern for rule 1: binds Info to the single argument, and fails with the empty
        /// stream for any other argument count.
        /// </summary>
        public Flowable MatchVariableBinding (Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            if ((exp != Compound.nil && exp.cdr == Compound.nil))
            {
                cframe = cframe.addBinding(new Binding(MigrationSymbols.Info, (Flowable) exp.car));
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Rule 1 body: ActualInfo starts as the GetHash entry for CurrentModuleNameGlobal in
        /// InterfaceInfo, or as the result of calling Segment with no arguments when IsEqual finds
        /// that entry equal to nil. Info is then removed from it with RemoveInfoIfIncludes. Finally
        /// the result of ConsSegment on Info and that list is stored back with PutHash under the
        /// same key.
        /// </summary>
        public Flowable ApplyDefinition (Environment env, Globals globals)
        {
            ((Sexp) env.defineVariable(MigrationSymbols.ActualInfo, (env.lookupVariable(MigrationSymbols.IsEqual).@apply(env.lookupVariable(MigrationSymbols.GetHash).@apply(env.lookupVariable(MigrationSymbols.CurrentModuleNameGlobal).crossCons(env.lookupVariable(MigrationSymbols.InterfaceInfo).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil.crossCons(Compound.nil)), null, globals).getHead() == Globals.FALSE? env.lookupVariable(MigrationSymbols.GetHash).@apply(env.lookupVariable(MigrationSymbols.CurrentModuleNameGlobal).crossCons(env.lookupVariable(MigrationSymbols.InterfaceInfo).crossCons(Compound.nil)), null, globals) : env.lookupVariable(MigrationSymbols.Segment).@apply(Compound.nil, null, globals)))).forceAllSolutions();
            // setVariable rather than defineVariable, so this replaces the ActualInfo just defined
            // in the same environment.
            env.setVariable(MigrationSymbols.ActualInfo, env.lookupVariable(MigrationSymbols.RemoveInfoIfIncludes).@apply(env.lookupVariable(MigrationSymbols.Info).crossCons(env.lookupVariable(MigrationSymbols.ActualInfo).crossCons(Compound.nil)), null, globals)).forceAllSolutions();
            return env.lookupVariable(MigrationSymbols.PutHash).@apply(env.lookupVariable(MigrationSymbols.CurrentModuleNameGlobal).crossCons(env.lookupVariable(MigrationSymbols.InterfaceInfo).crossCons(env.lookupVariable(MigrationSymbols.ConsSegment).@apply(env.lookupVariable(MigrationSymbols.Info).crossCons(env.lookupVariable(MigrationSymbols.ActualInfo).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil))), null, globals);
        }
        
        /// <summary>
        /// Argument pattern for rule 0: binds ClassName to the single argument, with the same
        /// one-element requirement as the other rules.
        /// </summary>
        public Flowable MatchVariableSymbol (Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            if ((exp != Compound.nil && exp.cdr == Compound.nil))
            {
                cframe = cframe.addBinding(new Binding(MigrationSymbols.ClassName, (Flowable) exp.car));
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Rule 0 body: computes a full class name into CompClassName, then records it in
        /// ClassesWithInterface with the value TRUE through PutHash.
        /// </summary>
        public Flowable EvaluateTruthTest (Environment env, Globals globals)
        {
            ((Sexp) env.defineVariable(MigrationSymbols.CompClassName, ResolveFirstMatch(env, globals))).forceAllSolutions();
            return env.lookupVariable(MigrationSymbols.PutHash).@apply(env.lookupVariable(MigrationSymbols.CompClassName).crossCons(env.lookupVariable(MigrationSymbols.ClassesWithInterface).crossCons(Globals.TRUE.crossCons(Compound.nil))), null, globals);
        }
        
        /// <summary>
        /// A ClassName string that already contains a separator is used as it is. Any other value,
        /// including a non-string, is handed to EvaluateCondition to build a full name.
        /// </summary>
        public Flowable ResolveFirstMatch (Environment env, Globals globals)
        {
            Sexp exp = env.lookupVariable(MigrationSymbols.ClassName).getHead();
            Flowable result = null;
            Frame cframe = PairFrame.nil;
            if ((result = MatchStringOperand(exp, cframe, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame) result.getHead());
                return env.lookupVariable(MigrationSymbols.ClassName);
            }
            else
            {
                result = PairFrame.nil;
                env = env.adjoin((Frame) result.getHead());
                return EvaluateCondition(env, globals);
            }
        }
        
        /// <summary>
        /// Asks the SymbolTableGlobal object to run GetCompleteName on TypeMarker applied to
        /// ClassName, and keeps that result if it contains a separator. Otherwise it returns
        /// ProjectNameGlobal, SeparatorString and ClassName joined by StringAppend.
        /// </summary>
        public Flowable EvaluateCondition (Environment env, Globals globals)
        {
            ((Sexp) env.defineVariable(MigrationSymbols.CompClassName, MUtils.the_sexecuting(MigrationSymbols.GetCompleteName, env.lookupVariable(MigrationSymbols.SymbolTableGlobal)).@apply(env.lookupVariable(MigrationSymbols.TypeMarker).@apply(env.lookupVariable(MigrationSymbols.ClassName).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals))).forceAllSolutions();
            // CheckMatchSucceeds returning TRUE makes the negated test FALSE, which selects
            // CompClassName; FALSE selects the string built from the project name.
            return (CheckMatchSucceeds(env, globals).getHead() != Globals.FALSE? Globals.FALSE : Globals.TRUE).getHead() == Globals.FALSE? (Flowable) env.lookupVariable(MigrationSymbols.CompClassName) : env.lookupVariable(MigrationSymbols.StringAppend).@apply(env.lookupVariable(MigrationSymbols.ProjectNameGlobal).crossCons(ClassSymbols.SeparatorString.crossCons(env.lookupVariable(MigrationSymbols.ClassName).crossCons(Compound.nil))), null, globals);
        }
        
        /// <summary>
        /// Yields TRUE when CompClassName is a string with at least one separator character
        /// anywhere, and FALSE otherwise; the bound S1Marker and S2Marker parts are not used.
        /// </summary>
        public Flowable CheckMatchSucceeds (Environment env, Globals globals)
        {
            Sexp exp = env.lookupVariable(MigrationSymbols.CompClassName).getHead();
            Flowable result = null;
            Frame cframe = PairFrame.nil;
            if ((result = MatchStringSpec(exp, cframe, env, globals)) != KStream.theEmptyStream)
            {
                return Globals.TRUE;
            }
            else
            {
                result = PairFrame.nil;
                return Globals.FALSE;
            }
        }
        
        public Flowable MatchStringSpec (Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp is StringAtom)
            {
                return MatchCharSequence((((StringAtom) exp)).toCharList(), cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable MatchCharSequence (Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return MatchSequenceTail(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Same shortest-prefix scan as MatchSegmentPattern, but the remainder after the separator
        /// is bound whole to S2Marker, so the first separator found already succeeds; label 1 of
        /// call resumes later positions.
        /// </summary>
        public Flowable MatchSequenceTail (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame cframe_orig = cframe;
            Flowable result = null;
            SegmentAtom segment = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(MigrationSymbols.S1Marker, (Flowable) segment));
            while (exp != Compound.nil)
            {
                if ((result = SkipLeadingConstant(exp, cframe, env, globals)) != KStream.theEmptyStream)
                {
                    return result.interleave(new GenericPromise(this, 1, new object[] {exp, iseg, cframe_orig, env, globals}));
                }
                exp = exp.cdr;
                segment.setEnd(exp);
            }
            return SkipLeadingConstant(exp, cframe, env, globals);
        }
        
        public Flowable SkipLeadingConstant (Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp != Compound.nil && exp.car.equalp(ClassSymbols.SeparatorChar)))
            {
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            return BindRemainingSegment(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Accepts any remainder, the empty one included, as a segment running to the end of the
        /// list.
        /// </summary>
        public Flowable BindRemainingSegment (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(MigrationSymbols.S2Marker, (Flowable) new SegmentAtom(exp, Compound.nil)));
        }
        
        public Flowable MatchStringOperand (Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp is StringAtom)
            {
                return MatchCharOperand((((StringAtom) exp)).toCharList(), cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable MatchCharOperand (Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return MatchOperandSequence(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// First-separator split used by ResolveFirstMatch: LMarker takes the characters before it
        /// and RMarker everything after, and label 0 of call resumes later positions.
        /// </summary>
        public Flowable MatchOperandSequence (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame cframe_orig = cframe;
            Flowable result = null;
            SegmentAtom segment = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(MigrationSymbols.LMarker, (Flowable) segment));
            while (exp != Compound.nil)
            {
                if ((result = SkipOperandConstant(exp, cframe, env, globals)) != KStream.theEmptyStream)
                {
                    return result.interleave(new GenericPromise(this, 0, new object[] {exp, iseg, cframe_orig, env, globals}));
                }
                exp = exp.cdr;
                segment.setEnd(exp);
            }
            return SkipOperandConstant(exp, cframe, env, globals);
        }
        
        public Flowable SkipOperandConstant (Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp != Compound.nil && exp.car.equalp(ClassSymbols.SeparatorChar)))
            {
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            return BindOperandSegment(exp, exp, cframe, env, globals);
        }
        
        public Flowable BindOperandSegment (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(MigrationSymbols.RMarker, (Flowable) new SegmentAtom(exp, Compound.nil)));
        }
        
        /// <summary>
        /// Selects the rule that apply runs: 0 records a class name, 1 updates module info, 2 tests
        /// an interface name, 3 removes a hash entry; other values match nothing.
        /// </summary>
        public int closureid = 0;
        
        /// <summary>
        /// The globals argument is not kept; only the id and the captured environment define the
        /// closure.
        /// </summary>
        public RuleClosure (int cid, Environment env, Globals globals):
                    base(env)
        {
            this.closureid = cid;
        }
        
        /// <summary>
        /// Runs the argument pattern for the selected rule and, on a match, evaluates its body in
        /// the closure environment extended by the new frame. Only the first frame is used, except
        /// in rule 2 with the CallXOperator marker.
        /// </summary>
        public override Flowable apply (Compound args, Flowable exp, Globals globals)
        {
            Flowable result = null;
            Flowable cmatchresult = null;
            bool cond;
            switch (closureid)
            {
                case 3:
                    cmatchresult = BindSingleArgument(args, env, globals);
                    cond = cmatchresult != KStream.theEmptyStream;
                    if (cond)
                    {
                        result = ProcessSingleMatch(env.adjoin((Frame) cmatchresult.getHead()), globals);
                    }
                    break;
                case 2:
                    cmatchresult = MatchFirstPattern(args, env, globals);
                    cond = cmatchresult != KStream.theEmptyStream;
                    if (cond)
                    {
                        cond = exp != MigrationSymbols.CallXOperator;
                        if (cond)
                        {
                            result = CheckAndDefineFlag(env.adjoin((Frame) cmatchresult.getHead()), globals);
                        }
                        else
                        {
                            // With the CallXOperator marker, every frame the rule 2 guard produced
                            // is run through the body lazily by label 5, instead of only the
                            // first.
                            result = cmatchresult.flatmap(new GenericInternalFunction(this, 5, new object[] {globals}));
                        }
                    }
                    break;
                case 1:
                    cmatchresult = MatchVariableBinding(args, env, globals);
                    cond = cmatchresult != KStream.theEmptyStream;
                    if (cond)
                    {
                        result = ApplyDefinition(env.adjoin((Frame) cmatchresult.getHead()), globals);
                    }
                    break;
                case 0:
                    cmatchresult = MatchVariableSymbol(args, env, globals);
                    cond = cmatchresult != KStream.theEmptyStream;
                    if (cond)
                    {
                        result = EvaluateTruthTest(env.adjoin((Frame) cmatchresult.getHead()), globals);
                    }
                    break;
                default:
                    break;
            }
            // Failure handling when the arguments did not match: the CallXOperator marker gets the
            // empty stream, so the caller sees no solutions.
            cond = cmatchresult != KStream.theEmptyStream;
            if (!cond)
            {
                cond = exp != MigrationSymbols.CallXOperator;
                if (!cond)
                {
                    result = KStream.theEmptyStream;
                }
                else
                {
                    // Otherwise a symbol passed as exp is returned as the result, and any other
                    // value raises OutOfTheLanguageException.
                    cond = !(exp is SymbolAtom);
                    if (!cond)
                    {
                        result = exp;
                    }
                    else
                    {
                        throw new OutOfTheLanguageException(exp);
                    }
                }
            }
            return result;
        }
        
        /// <summary>
        /// Continuation entry point for the labels used above. Labels 0, 1 and 3 restart a segment
        /// scan one cell later from the saved frame, 2 resumes element checking with the frame in
        /// arg, 4 filters guard values against FALSE, and 5 runs the rule 2 body for one frame.
        /// </summary>
        public override Flowable call (int label, Object[] state, Sexp arg)
        {
            Flowable result = null;
            switch (label)
            {
                case 5:
                    // The adjoined environment is stored in the shared
                    // InternalFunction.addjoinresult field before being used, so that field holds
                    // the environment of the latest frame handled here.
                    InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
                    result = CheckAndDefineFlag(InternalFunction.addjoinresult, (Globals) state[0]);
                    break;
                case 4:
                    if (arg != Globals.FALSE)
                    {
                        result = (Flowable) state[0];
                    }
                    else
                    {
                        return KStream.theEmptyStream;
                    }
                    break;
                case 3:
                    result = MatchSegmentPattern(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
                    break;
                case 2:
                    result = MatchSegmentElements((Compound) state[0], (Compound) state[1], (Frame) arg, (Environment) state[2], (Globals) state[3]);
                    break;
                case 1:
                    result = MatchSequenceTail(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
                    break;
                case 0:
                    result = MatchOperandSequence(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
                    break;
            }
            return result;
        }
        
        /// <summary>
        /// Produces the same rule bound to another environment; globals is passed as null since the
        /// constructor does not use it.
        /// </summary>
        public override ClosureAtom getcopy (Environment env)
        {
            return new RuleClosure(closureid, env, null);
        }
    }
}
