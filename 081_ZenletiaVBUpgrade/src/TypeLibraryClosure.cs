/*
 * Implements four functions that interpreted code can call, all in one closure class; closureid
 * selects which one runs. Each call first matches its argument list with a binder method, which
 * returns a Frame of bindings or KStream.theEmptyStream. On a match, a body runs in the closure's
 * environment extended with that frame. One function tests a single Vb6Ref argument against the
 * symbol table, one returns false, one takes seven project settings and sets up global migration
 * state, and one splits a string at each occurrence of a character and rebuilds it. The splitting
 * function yields a lazy stream of solutions, which is resumed through call with a label that
 * picks the continuation.
 */
namespace Zenletia.VBUpgrade {
    using ImportUtils=Zenletia.Kablok.Runtime.kni.ImportUtils;
    using ResourceManager=System.Resources.ResourceManager;
    using System.Resources;
    using Path=System.IO.Path;
    using Directory=System.IO.Directory;
    using File=System.IO.File;
    using FileInfo=System.IO.FileInfo;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Flowable=Zenletia.Kablok.Runtime.evaluator.streams.Flowable;
    using InternalFunction=Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.exceptions;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.utils;
    using Zenletia.VBUpgrade;

    
    /// <summary>
    /// Instances are created with a closureid and copied per environment through getcopy. The id is
    /// kept by every copy, so each copy runs the same function.
    /// </summary>
    [System.Serializable]
    public class TypeLibraryClosure : ClosureAtom {
        /// <summary>
        /// Binds the single argument under RefKeyword for ExecuteBody, but only when
        /// AMHelper.isType reports it as a Vb6Ref; any other value gives the empty stream.
        /// </summary>
        public Flowable BindSingleArgument(Compound exp, Environment env, Globals globals) {
            Frame frm = PairFrame.nil;
            // True when exp is non-empty and its cdr is empty, that is, exactly one argument; an
            // empty list or two or more arguments reach the empty stream.
            if (!(exp == Compound.nil || !(exp.cdr==Compound.nil))) {
            if (AMHelper.isType(KnownSymbols.Vb6Ref, exp.car, env, globals)){
                {
            frm = frm.addBinding(new Binding(KnownSymbols.RefKeyword, (Flowable)exp.car));
                }
            } else return KStream.theEmptyStream;
                return frm;
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Sends GetCompleteName with the bound Ref to the object held in SymbolTableGlobal, then
        /// passes the resulting name to IsFromUserLibraryPredicate and returns its answer.
        /// </summary>
        public Flowable ExecuteBody(Environment env, Globals globals) {
            return env.lookupVariable(KnownSymbols.IsFromUserLibraryPredicate).apply(MUtils.the_sexecuting(KnownSymbols.GetCompleteName, env.lookupVariable(KnownSymbols.SymbolTableGlobal)).apply(env.lookupVariable(KnownSymbols.RefKeyword).crossCons((Flowable)Compound.nil), null, globals).crossCons((Flowable)Compound.nil), null, globals);
        }
        
        /// <summary>
        /// The test matches exactly one argument (a non-empty list with an empty tail) and binds
        /// nothing, so a match returns the empty PairFrame.nil.
        /// </summary>
        public Flowable CheckNoArguments(Compound exp, Environment env, Globals globals) {
            Frame frm = PairFrame.nil;
            if (!(exp == Compound.nil || !(exp.cdr==Compound.nil)))
                return frm;
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Ignores the environment it is given, so the function for closureid 2 yields
        /// Globals.FALSE for any one argument.
        /// </summary>
        public Flowable ReturnFalse(Environment env, Globals globals) {
            return Globals.FALSE;
        }
        
        /// <summary>
        /// Binds seven positional arguments in order, moving exp to its cdr after each one; any
        /// other length yields the empty stream.
        /// </summary>
        public Flowable BindSevenArguments(Compound exp, Environment env, Globals globals) {
            Frame frm = PairFrame.nil;
            // Checking the length first guarantees that the seven car/cdr steps never run past the
            // end of the list.
            if (exp.Length() == 7) {
            frm = frm.addBinding(new Binding(KnownSymbols.ProjectName, (Flowable)exp.car)); exp = exp.cdr;
            frm = frm.addBinding(new Binding(KnownSymbols.SourceDrive, (Flowable)exp.car)); exp = exp.cdr;
            frm = frm.addBinding(new Binding(KnownSymbols.SourcePath, (Flowable)exp.car)); exp = exp.cdr;
            frm = frm.addBinding(new Binding(KnownSymbols.OutDirectoryName, (Flowable)exp.car)); exp = exp.cdr;
            frm = frm.addBinding(new Binding(KnownSymbols.LibrariesSkeletons, (Flowable)exp.car)); exp = exp.cdr;
            frm = frm.addBinding(new Binding(KnownSymbols.SourceFiles, (Flowable)exp.car)); exp = exp.cdr;
            frm = frm.addBinding(new Binding(KnownSymbols.TargetPath, (Flowable)exp.car)); exp = exp.cdr;
                return frm;
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Runs a fixed sequence of setup steps, forcing each result with forceAllSolutions before
        /// the next step, so later steps read globals that earlier ones set; for example,
        /// OutPathName uses OutDirectoryNameGlobal, which is set a few steps above. Returns the
        /// stream from the final setVariable.
        /// </summary>
        public Flowable InitializeTypeLibrary(Environment env, Globals globals) {
            // Reset is applied with no arguments before any global in this method is set.
            env.lookupVariable(KnownSymbols.Reset).apply((Compound)Compound.nil, null, globals).forceAllSolutions();
            // Wraps a newly created TypeLibUtility .NET object so that interpreted code can hold
            // it in TypelibUtility.
            env.setVariable(KnownSymbols.TypelibUtility, (Flowable)ImportUtils.wrapNetObject((object)OptiHashTables.TypeLibUtility.CreateTypeLibUtility())).forceAllSolutions();
            env.lookupVariable(KnownSymbols.InitOptiHashTables).apply((Compound)Compound.nil, null, globals).forceAllSolutions();
            // The project name is stored with MigrationConstants.DoubleQuoteCharacter removed by
            // RemoveCharFromString.
            env.setVariable(KnownSymbols.ProjectNameGlobal, env.lookupVariable(KnownSymbols.RemoveCharFromString).apply(((Sexp)MigrationConstants.DoubleQuoteCharacter).crossCons(env.lookupVariable(KnownSymbols.ProjectName).crossCons((Flowable)Compound.nil)), null, globals)).forceAllSolutions();
            env.setVariable(KnownSymbols.PathDevice, env.lookupVariable(KnownSymbols.SourceDrive)).forceAllSolutions();
            env.setVariable(KnownSymbols.PathDirectory, env.lookupVariable(KnownSymbols.SourcePath)).forceAllSolutions();
            env.setVariable(KnownSymbols.OutDirectoryNameGlobal, env.lookupVariable(KnownSymbols.OutDirectoryName)).forceAllSolutions();
            ((env.lookupVariable(KnownSymbols.LocalTypingMode).getHead() == Globals.FALSE)?((env.lookupVariable(KnownSymbols.GenerateAsp).getHead() == Globals.FALSE)?(((Sexp)Globals.TRUE).getHead() == Globals.FALSE)?Globals.FALSE: env.lookupVariable(KnownSymbols.LoadAllSkeletons).apply(env.lookupVariable(KnownSymbols.LibrariesSkeletons).crossCons(env.lookupVariable(KnownSymbols.SourceFiles).crossCons((Flowable)Compound.nil)), null, globals): env.lookupVariable(KnownSymbols.LoadAllSkeletons).apply(env.lookupVariable(KnownSymbols.LibrariesSkeletons).crossCons(env.lookupVariable(KnownSymbols.SegmentKeyword).apply((Compound)Compound.nil, null, globals).crossCons((Flowable)Compound.nil)), null, globals)): env.lookupVariable(KnownSymbols.LoadAllSkeletons).apply(env.lookupVariable(KnownSymbols.LibrariesSkeletons).crossCons(env.lookupVariable(KnownSymbols.SourceFiles).crossCons((Flowable)Compound.nil)), null, globals)).forceAllSolutions();
            env.setVariable(KnownSymbols.ProjectNameGlobal, env.lookupVariable(KnownSymbols.RemoveCharFromString).apply(((Sexp)MigrationConstants.DoubleQuoteCharacter).crossCons(env.lookupVariable(KnownSymbols.ProjectName).crossCons((Flowable)Compound.nil)), null, globals)).forceAllSolutions();
            Flowable removedLibraries;
            // When Asp returns anything but false, RemoveLibraryDefinition receives the result of
            // SegmentKeyword applied to six MigrationConstants names; otherwise this step is just
            // Globals.TRUE.
            if ((env.lookupVariable(KnownSymbols.Asp).apply((Compound)Compound.nil, null, globals).getHead() != Globals.FALSE)) {
            // The six-name list is built on first use and cached in
            // MigrationConstants.CompoundSlot18, so later calls reuse the same Compound; slots 14
            // to 17 below are cached the same way.
            removedLibraries = env.lookupVariable(KnownSymbols.RemoveLibraryDefinition).apply(env.lookupVariable(KnownSymbols.SegmentKeyword).apply((( MigrationConstants.CompoundSlot18 != null)? MigrationConstants.CompoundSlot18 :(MigrationConstants.CompoundSlot18 = new Compound((Sexp)MigrationConstants.ConversionValName, new Compound((Sexp)MigrationConstants.ConversionErrorName, new Compound((Sexp)MigrationConstants.ConversionErrorDollarName, new Compound((Sexp)MigrationConstants.FormWidthPropertyName, new Compound((Sexp)MigrationConstants.HiddenModuleWidthPropertyName, new Compound((Sexp)MigrationConstants.ControlWidthPropertyName, (Compound)Compound.nil)))))))), null, globals).crossCons((Flowable)Compound.nil), null, globals);
            } else {
            removedLibraries = Globals.TRUE;
            }
            removedLibraries.forceAllSolutions();
            // Joins SourceDrive, DriveSeparatorText, TargetPath and ListPlsFileSuffix with
            // StringAppend to form PlsFileName.
            env.setVariable(KnownSymbols.PlsFileName, env.lookupVariable(KnownSymbols.StringAppend).apply(env.lookupVariable(KnownSymbols.SourceDrive).crossCons(((Sexp)MigrationConstants.DriveSeparatorText).crossCons(env.lookupVariable(KnownSymbols.TargetPath).crossCons(((Sexp)MigrationConstants.ListPlsFileSuffix).crossCons((Flowable)Compound.nil)))), null, globals)).forceAllSolutions();
            // OutPathName is SourceDrive, DriveSeparatorText and TargetPath, then
            // OutDirectoryNameGlobal twice, each preceded by BackslashText, so the output
            // directory name appears both as a folder and as a folder nested inside it.
            env.setVariable(KnownSymbols.OutPathName, env.lookupVariable(KnownSymbols.StringAppend).apply(env.lookupVariable(KnownSymbols.SourceDrive).crossCons(((Sexp)MigrationConstants.DriveSeparatorText).crossCons(env.lookupVariable(KnownSymbols.TargetPath).crossCons(((Sexp)MigrationConstants.BackslashText).crossCons(env.lookupVariable(KnownSymbols.OutDirectoryNameGlobal).crossCons(((Sexp)MigrationConstants.BackslashText).crossCons(env.lookupVariable(KnownSymbols.OutDirectoryNameGlobal).crossCons((Flowable)Compound.nil))))))), null, globals)).forceAllSolutions();
            // Each of the four AddPriority calls on SelectiveRulesManager passes a pair of rule
            // names; OnErrorToTryCatchRuleName appears in two pairs, once second and once first.
            MUtils.the_sexecuting(KnownSymbols.AddPriority, env.lookupVariable(KnownSymbols.SelectiveRulesManager)).apply((( MigrationConstants.CompoundSlot17 != null)? MigrationConstants.CompoundSlot17 :(MigrationConstants.CompoundSlot17 = new Compound((Sexp)MigrationConstants.IsMissingKey, new Compound((Sexp)MigrationConstants.IsMissingFinalKey, (Compound)Compound.nil)))), null, globals).forceAllSolutions();
            MUtils.the_sexecuting(KnownSymbols.AddPriority, env.lookupVariable(KnownSymbols.SelectiveRulesManager)).apply((( MigrationConstants.CompoundSlot16 != null)? MigrationConstants.CompoundSlot16 :(MigrationConstants.CompoundSlot16 = new Compound((Sexp)MigrationConstants.RemoveNothingAssignmentsRuleName, new Compound((Sexp)MigrationConstants.VarInForEachRuleName, (Compound)Compound.nil)))), null, globals).forceAllSolutions();
            MUtils.the_sexecuting(KnownSymbols.AddPriority, env.lookupVariable(KnownSymbols.SelectiveRulesManager)).apply((( MigrationConstants.CompoundSlot15 != null)? MigrationConstants.CompoundSlot15 :(MigrationConstants.CompoundSlot15 = new Compound((Sexp)MigrationConstants.RemoveUnusedLabelsRuleName, new Compound((Sexp)MigrationConstants.OnErrorToTryCatchRuleName, (Compound)Compound.nil)))), null, globals).forceAllSolutions();
            MUtils.the_sexecuting(KnownSymbols.AddPriority, env.lookupVariable(KnownSymbols.SelectiveRulesManager)).apply((( MigrationConstants.CompoundSlot14 != null)? MigrationConstants.CompoundSlot14 :(MigrationConstants.CompoundSlot14 = new Compound((Sexp)MigrationConstants.OnErrorToTryCatchRuleName, new Compound((Sexp)MigrationConstants.CommentErrorHandlingRuleName, (Compound)Compound.nil)))), null, globals).forceAllSolutions();
            // GeneratingStatistics becomes the result of EqualPredicate comparing the project's
            // StatisticsText option, read through QualaraProjectInfoGetOption on GetProject(),
            // with UpperTrueText.
            return env.setVariable(KnownSymbols.GeneratingStatistics, env.lookupVariable(KnownSymbols.EqualPredicate).apply(env.lookupVariable(KnownSymbols.QualaraProjectInfoGetOption).apply(env.lookupVariable(KnownSymbols.GetProject).apply((Compound)Compound.nil, null, globals).crossCons(((Sexp)MigrationConstants.StatisticsText).crossCons((Flowable)Compound.nil)), null, globals).crossCons(((Sexp)MigrationConstants.UpperTrueText).crossCons((Flowable)Compound.nil)), null, globals));
        }
        
        /// <summary>
        /// Matches exactly two arguments: the first is bound as CharKeyword, and the second is
        /// handed with that partial frame to MatchStringPattern.
        /// </summary>
        public Flowable MatchPatternHead(Compound exp, Environment env, Globals globals) {
            Frame frm = PairFrame.nil;
            if (!(exp==Compound.nil)) {
                frm = frm.addBinding(new Binding(KnownSymbols.CharKeyword, (Flowable)exp.car)); exp = exp.cdr;
            } else
                return KStream.theEmptyStream;
            if (!(exp == Compound.nil || !(exp.cdr==Compound.nil)))
                return MatchStringPattern(exp.car, frm, env, globals);
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Only a StringAtom continues, converted to a list of characters; any other value,
        /// including a symbol, gives the empty stream.
        /// </summary>
        public Flowable MatchStringPattern(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp is StringAtom)){
                {
            return MatchCharList(((StringAtom)exp).toCharList(), cframe, env, globals);
                }
            } else return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// The same list serves as both the scan position and the start of the segment, so scanning
        /// begins with an empty prefix.
        /// </summary>
        public Flowable MatchCharList(Compound exp, Frame cframe, Environment env, Globals globals) {
            return MatchSegment(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Scans exp for the character bound as CharKeyword, with SecondSegment covering the list
        /// from iseg up to the current position. Example with character b and "abcb": the first
        /// solution has prefix "a" and rest "cb". The promise then resumes at "cb" with a fresh
        /// segment, skips c, and yields prefix "abc" with rest "".
        /// </summary>
        public Flowable MatchSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            // savedFrame keeps the frame without SecondSegment, so a resumed scan binds a fresh
            // segment instead of stacking onto this one.
            Frame savedFrame=cframe;
            Flowable matched = null;
            // The same SegmentAtom object sits in cframe and is moved with setEnd as the scan
            // advances, so the frame passed to MatchRest always sees the current prefix.
            SegmentAtom segment = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(KnownSymbols.SecondSegment,(Flowable)segment));
            while ((!(exp == Compound.nil))){
                if ((matched=MatchRest(exp, cframe, env, globals)) != KStream.theEmptyStream) {
                    // The first match is returned at once, interleaved with a GenericPromise whose
                    // label 0 makes call restart MatchSegment one element past the matched
                    // character. Further occurrences are produced only when the stream is
                    // consumed.
                    return matched.interleave(new GenericPromise(this, 0, new object[] { exp, iseg, savedFrame, env, globals }));
                } else {
                exp=exp.cdr;
                segment.setEnd(exp);
                }
            }
            // exp is empty here, so MatchRest returns the empty stream; a string without the
            // character gives no solution.
            return MatchRest(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Succeeds only when the current element is equalp to the first value bound to
        /// CharKeyword. The matched character is skipped, so it belongs to neither segment.
        /// </summary>
        public Flowable MatchRest(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (!(exp == Compound.nil || !cframe.getBinding(KnownSymbols.CharKeyword).firstValue().equalp(exp.car))) {
                exp = exp.cdr;
            } else return KStream.theEmptyStream;
            return BindSegmentRemainder(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Binds ThirdSegment to everything from exp to the end of the list and returns the
        /// extended frame itself as the single solution; iseg is not used.
        /// </summary>
        public Flowable BindSegmentRemainder(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            return cframe = cframe.addBinding(new Binding(KnownSymbols.ThirdSegment, new SegmentAtom(exp, (Compound)Compound.nil)));
        }
        
        /// <summary>
        /// Appends SecondSegment and ThirdSegment, turns them into a string through StringKeyword,
        /// and passes that with the bound character to RemoveCharFromString; for "abcb" split at
        /// its first b, this builds from "a" and "cb".
        /// </summary>
        public Flowable ExpandTemplate(Environment env, Globals globals) {
            return env.lookupVariable(KnownSymbols.RemoveCharFromString).apply(env.lookupVariable(KnownSymbols.CharKeyword).crossCons(env.lookupVariable(KnownSymbols.StringKeyword).apply(env.lookupVariable(KnownSymbols.SecondSegment).crossAppend(env.lookupVariable(KnownSymbols.ThirdSegment).crossAppend((Flowable)Compound.nil)), null, globals).crossCons((Flowable)Compound.nil)), null, globals);
        }
        
        /// <summary>The real continuation function.</summary>
        /// <param name="label">The desired argument to call. (0 to n).</param>
        /// <param name="state">The array that contains the parameters used by this call frame.</param>
        /// <param name="arg">The argument that this call must receive.</param>
        /// <returns>The resulting flowable of passing arg to the <code>PromiseFunction</code> indicated by label.
        /// </returns>
        public override Flowable call(int label, object[] state, Sexp arg) {
            Flowable ret = null;
            switch(label) {
            case 1:
                    // Label 1 is the flatmap step from apply case 0: each solution frame is
                    // adjoined to the closure's own environment, held briefly in the static
                    // InternalFunction.addjoinresult, and the template is expanded there. Label 0
                    // resumes a segment scan, and other labels return null.
                    InternalFunction.addjoinresult=env.adjoin((Frame)((Sexp)arg).getHead());
                    ret=ExpandTemplate(InternalFunction.addjoinresult, (Globals)state[0]);
                    break;
            case 0:
                    // state holds exp at the matched character, the segment start, the frame
                    // before SecondSegment, the environment and globals, in the order the promise
                    // in MatchSegment stored them.
                    ret=MatchSegment(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                    break;
            }
            return ret;
        }
        /// <summary>
        /// Selects the function apply runs: 0 splits a string and expands the result, 1 runs setup
        /// with seven arguments, 2 returns false, 3 runs the user-library test.
        /// </summary>
        public int closureid=0;
        
        
        /// <summary>
        /// globals is accepted but not stored; only env reaches the base ClosureAtom.
        /// </summary>
        public TypeLibraryClosure(int cid, Environment env, Globals globals):base(env) {

            closureid = cid;
        
        }
        
        /// <summary>
        /// Gets a flowables with the Results of Evaluating the Args list
        ///</summary>
        public override Flowable apply( Compound args, Flowable exp, Globals globals) {

            Flowable ret = null;
            Flowable aux = null;
            
            // Each case runs its binder first and evaluates the body only when a frame was
            // produced; only the first frame, aux.getHead(), is used, except in the flatmap branch
            // of case 0.
            switch(closureid) {
                
                case 3:
                aux = BindSingleArgument(args, env, globals);
                if (!(aux == KStream.theEmptyStream)) {
                    ret=ExecuteBody(env.adjoin((Frame)aux.getHead()), globals);
                }
                break;
                
                case 2:
                aux = CheckNoArguments(args, env, globals);
                if (!(aux == KStream.theEmptyStream)) {
                    ret=ReturnFalse(env.adjoin((Frame)aux.getHead()), globals);
                }
                break;
                
                case 1:
                aux = BindSevenArguments(args, env, globals);
                if (!(aux == KStream.theEmptyStream)) {
                    ret=InitializeTypeLibrary(env.adjoin((Frame)aux.getHead()), globals);
                }
                break;
                
                case 0:
                aux = MatchPatternHead(args, env, globals);
                if (!(aux == KStream.theEmptyStream)) {
                    // Unless the call comes through CallXOperator, only the first split is
                    // expanded; with CallXOperator, every split in the lazy stream is expanded
                    // through label 1 of call.
                    if (!(exp == KnownSymbols.CallXOperator)) {
                        ret=ExpandTemplate(env.adjoin((Frame)aux.getHead()), globals);
                    } else {
                        ret=aux.flatmap(new GenericInternalFunction(this, 1, new object[] { globals }));
                    }
                }
                break;
                
            }
            
            // When matching failed, a CallXOperator call gets an empty stream, a symbol exp is
            // returned unchanged, and any other exp raises OutOfTheLanguageException.
            if ((aux == KStream.theEmptyStream)) {
                if (exp == KnownSymbols.CallXOperator) {
                    ret = KStream.theEmptyStream;
                } else if (exp is SymbolAtom) {
					ret=exp;
				} else {
                    throw new OutOfTheLanguageException(exp);
                }
            }

            return ret;

        }
        

        /// <summary>
        /// Copies keep closureid but bind to the given environment; passing null for globals has no
        /// effect, since the constructor does not keep it.
        /// </summary>
        public override ClosureAtom getcopy(Environment env) {

            return new TypeLibraryClosure(this.closureid, env, null);
        
        }
    }
}
