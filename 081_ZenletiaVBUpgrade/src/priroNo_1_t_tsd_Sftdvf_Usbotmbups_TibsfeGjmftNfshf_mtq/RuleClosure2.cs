/*
 * Implements four rewrite rules in one closure class, and the value of closureid decides which
 * rule apply runs. Each rule first matches its argument list into a frame of bindings. It then
 * runs a body method in the closure's environment extended with that frame, or, under
 * CallXOperator, streams every matching frame through call with a label. Rule 3 keeps a registry
 * in SharedFilesInfo that records, for each original file, a file number, its first project and
 * how many projects have contributed; it saves the target under that number and merges later
 * contributions into it. Rules 1 and 0 rewrite expressions headed by CcEndIfMixed or
 * CcElseIfMixed, and rule 2 returns its second argument.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_TibsfeGjmftNfshf_mtq {
    /// <summary>
    /// The environment used by apply and call is the one handed to the base ClosureAtom.
    /// GenericInternalFunction instances created here call back into call with the label they were
    /// built with, so each label must stay in step with the body methods it dispatches to.
    /// </summary>
    [System.Serializable()]
    public class RuleClosure2 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        /// <summary>
        /// Matcher for rule 3. It accepts exactly two arguments, binding the first to TargetFile
        /// and the second to Target, and then lets ContinueMatches apply CheckCondition. For
        /// example, (a b) gives the frame {TargetFile=a, Target=b} if the condition holds, while
        /// (), (a) or (a b c) give the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateQuery(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ProjectSymbols.TargetFile, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // After the first argument is consumed, exactly one must remain. A nil rest means only
            // one argument was given, and a non-nil cdr means three or more were given.
            if (((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                        || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // BindExpression extends the same frame that already holds TargetFile, so the frame
            // passed on carries both bindings.
            return this.ContinueMatches(this.BindExpression(exp.car, cframe, env, globals), env, globals);
        }
        
        /// <summary>
        /// Turns a match frame into the final bindings stream by testing CheckCondition in the
        /// environment extended with that frame, so the condition can see TargetFile and Target. An
        /// empty condition stream gives no match. A singleton decides directly, and a longer stream
        /// is filtered answer by answer.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ContinueMatches(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            // At this point matchresult is the frame that BindExpression returned, so the cast to
            // Frame holds whenever the match is not empty.
            result = this.CheckCondition(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(matchresult))), globals);
            if ((result == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else {
                // With a single answer, any value other than FALSE keeps the frame and FALSE drops
                // it.
                if (result.isSingletonStream()) {
                    if ((result != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) {
                        result = matchresult;
                    }
                    else {
                        result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                }
                else {
                    // With several answers, each one goes through call with label 2 and
                    // matchresult as state. A non-FALSE answer yields matchresult and FALSE yields
                    // nothing, so the frame appears once for each accepting answer.
                    result = result.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, new object[] { matchresult}));
                }
            }
            return result;
        }
        
        /// <summary>
        /// Guard for rule 3, with three tests in order. IsFeatureOn, obtained through
        /// SwitchableFeatureManager, must accept FeatureSharedFilesGeneration. The entry for
        /// OriginalFileName in SharedFilesNamespacesAndResxFullNames must not be null. That entry's
        /// SegmentLength must be greater than One. The first failing test yields FALSE.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckCondition(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(ProjectSymbols.IsFeatureOn, env.lookupVariable(ProjectSymbols.SwitchableFeatureManager)).apply(env.lookupVariable(ProjectSymbols.FeatureSharedFilesGeneration).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) {
                // The inner conditional turns IsNull into a negation, giving FALSE for a null
                // entry and TRUE otherwise. The outer conditional returns FALSE in the null case
                // and otherwise the GreaterThan result, so the hash lookup is evaluated a second
                // time here.
                return ((((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(((env.lookupVariable(ProjectSymbols.IsNull).apply(env.lookupVariable(ProjectSymbols.GetHash).apply(env.lookupVariable(ProjectSymbols.OriginalFileName).crossCons(env.lookupVariable(ProjectSymbols.SharedFilesNamespacesAndResxFullNames).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) ? 
                            ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) : ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.evaluator.Globals.TRUE))))).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) ? 
                    ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) : env.lookupVariable(ProjectSymbols.GreaterThanSymbol).apply(env.lookupVariable(ProjectSymbols.SegmentLength).apply(env.lookupVariable(ProjectSymbols.GetHash).apply(env.lookupVariable(ProjectSymbols.OriginalFileName).crossCons(env.lookupVariable(ProjectSymbols.SharedFilesNamespacesAndResxFullNames).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(SharedFileConstants.One)).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals));
            }
            else {
                // With the feature switched off, FALSE is returned without reading any table.
                return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
            }
        }
        
        /// <summary>
        /// Rule 3's second argument is not tested against any pattern. Whatever expression arrives
        /// is bound to Target, and the extended frame itself is returned as the match result, so
        /// this step never rejects.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ProjectSymbols.Target, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp))));
            return cframe;
        }
        
        /// <summary>
        /// Body of rule 3. It loads the shared-file registry, reads the running file counter and
        /// this file's stored entry, and lets MatchRuleHead resume or create the entry. It then
        /// counts the current project, writes the entry back and saves the registry, and after that
        /// combines Target with what was previously saved for this file number. The steps share
        /// state only through environment variables, so their order matters.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunRuleBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(ProjectSymbols.FileNumber, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(SharedFileConstants.MinusOne))))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(ProjectSymbols.FirstProject, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))).forceAllSolutions();
            // MixingFiles is assigned rather than defined, so an existing binding is changed and
            // stays TRUE while the body runs, until it is reset near the end.
            env.setVariable(ProjectSymbols.MixingFiles, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.evaluator.Globals.TRUE))).forceAllSolutions();
            // The registry must be loaded before the GetHash reads that follow, because those
            // reads look in SharedFilesInfo for the counter under CountKey and for this file's
            // entry under OriginalFileName.
            env.lookupVariable(ProjectSymbols.LoadSharedFileInfo).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(ProjectSymbols.CurrentValue, env.lookupVariable(ProjectSymbols.GetHash).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(SharedFileConstants.CountKey)).crossCons(env.lookupVariable(ProjectSymbols.SharedFilesInfo).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(ProjectSymbols.SharedFileInfo, env.lookupVariable(ProjectSymbols.GetHash).apply(env.lookupVariable(ProjectSymbols.OriginalFileName).crossCons(env.lookupVariable(ProjectSymbols.SharedFilesInfo).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(ProjectSymbols.ProjectCount, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(SharedFileConstants.Zero))))).forceAllSolutions();
            // MatchRuleHead reads SharedFileInfo and CurrentValue, which are defined just before
            // it. It overwrites FileNumber and FirstProject on both of its paths, but ProjectCount
            // only when a stored triple is found, so a new file keeps the Zero set above.
            this.MatchRuleHead(env, globals).forceAllSolutions();
            // The current project is added to the count. A resumed entry whose stored count was Ct
            // becomes Ct plus One, and a new file becomes Zero plus One.
            env.setVariable(ProjectSymbols.ProjectCount, env.lookupVariable(ProjectSymbols.AddSymbol).apply(env.lookupVariable(ProjectSymbols.ProjectCount).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(SharedFileConstants.One)).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)).forceAllSolutions();
            // The entry is written back as (Epair FileNumber FirstProject ProjectCount), which is
            // the exact shape MatchFunctorPrefix and CollectThreeArgs accept. The next run for the
            // same original file therefore resumes from these values.
            env.lookupVariable(ProjectSymbols.PutHash).apply(env.lookupVariable(ProjectSymbols.OriginalFileName).crossCons(env.lookupVariable(ProjectSymbols.SharedFilesInfo).crossCons(env.lookupVariable(ProjectSymbols.Epair).apply(env.lookupVariable(ProjectSymbols.FileNumber).crossCons(env.lookupVariable(ProjectSymbols.FirstProject).crossCons(env.lookupVariable(ProjectSymbols.ProjectCount).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).forceAllSolutions();
            // Saving comes after both registry writes, the counter update made by
            // ProcessRestBranch for a new file and the triple just stored, so both reach storage
            // in the same save.
            env.lookupVariable(ProjectSymbols.SaveSharedFileInfo).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(ProjectSymbols.Result, env.lookupVariable(ProjectSymbols.Target)))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(ProjectSymbols.CurrentFile, env.lookupVariable(ProjectSymbols.GetCurrentFile).apply(env.lookupVariable(ProjectSymbols.FileNumber).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)))).forceAllSolutions();
            // Merging happens only when a project other than the first contributes and something
            // is already saved for this file number; IsNull is evaluated only after the count test
            // passes. For example, the first project gives a count of One, so Target is saved
            // unchanged. A later project gives a count above One, and if GetCurrentFile returns a
            // saved value, ResolveAlternative combines the two.
            if (((env.lookupVariable(ProjectSymbols.GreaterThanSymbol).apply(env.lookupVariable(ProjectSymbols.ProjectCount).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(SharedFileConstants.One)).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) 
                        && (env.lookupVariable(ProjectSymbols.IsNull).apply(env.lookupVariable(ProjectSymbols.CurrentFile).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))) {
                // ResolveAlternative assigns the merged file to Result, and SaveCurrentFile below
                // stores that value.
                this.ResolveAlternative(env, globals).forceAllSolutions();
            }
            // The value stored here under FileNumber is what GetCurrentFile returns on later runs.
            // It is stored on both paths, so the next project always finds the latest version.
            env.lookupVariable(ProjectSymbols.SaveCurrentFile).apply(env.lookupVariable(ProjectSymbols.Result).crossCons(env.lookupVariable(ProjectSymbols.FileNumber).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).forceAllSolutions();
            env.setVariable(ProjectSymbols.MixingFiles, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))).forceAllSolutions();
            // Result is Target unchanged, the joined file, or the simplified and cleaned join,
            // depending on which branches ran.
            return env.lookupVariable(ProjectSymbols.Result);
        }
        
        /// <summary>
        /// Merges the saved file for this file number with the new Target through JoinFiles,
        /// passing CurrentFile, FirstProject, Target and ProjectName. Only when the number of
        /// contributing projects equals the SegmentLength of the file's
        /// SharedFilesNamespacesAndResxFullNames entry is the join also passed through
        /// SimplifySharedFile and CleanMixedFile.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveAlternative(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            env.setVariable(ProjectSymbols.Result, env.lookupVariable(ProjectSymbols.JoinFiles).apply(env.lookupVariable(ProjectSymbols.CurrentFile).crossCons(env.lookupVariable(ProjectSymbols.FirstProject).crossCons(env.lookupVariable(ProjectSymbols.Target).crossCons(env.lookupVariable(ProjectSymbols.ProjectName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals)).forceAllSolutions();
            // For example, with an entry whose SegmentLength is 3, a ProjectCount of 2 leaves
            // Result as the plain join and returns TRUE. A ProjectCount of 3 replaces Result with
            // the cleaned join. RunRuleBody only forces this return value and never reads it.
            return ((env.lookupVariable(ProjectSymbols.EqualsSymbol).apply(env.lookupVariable(ProjectSymbols.SegmentLength).apply(env.lookupVariable(ProjectSymbols.GetHash).apply(env.lookupVariable(ProjectSymbols.OriginalFileName).crossCons(env.lookupVariable(ProjectSymbols.SharedFilesNamespacesAndResxFullNames).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(ProjectSymbols.ProjectCount).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) ? 
                ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.evaluator.Globals.TRUE)) : env.setVariable(ProjectSymbols.Result, env.lookupVariable(ProjectSymbols.CleanMixedFile).apply(env.lookupVariable(ProjectSymbols.SimplifySharedFile).apply(env.lookupVariable(ProjectSymbols.Result).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)));
        }
        
        /// <summary>
        /// Chooses how rule 3 restores state from the stored entry. An Epair with exactly three
        /// arguments resumes through BindResultTriple, and nil starts a new file through
        /// ProcessRestBranch. Anything else, including an Epair with another number of arguments,
        /// throws OutOfTheLanguageException carrying MatchCaseString.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRuleHead(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // GetHash produced a stream, and only its first value is matched.
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp head = env.lookupVariable(ProjectSymbols.SharedFileInfo).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if ((( (result = this.MatchFunctorPrefix(head, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))) {
                // The adjoined frame holds IdSymbol, Prj and Ct for BindResultTriple to read. The
                // reassigned env is local to this method, so the frame does not outlive the call.
                env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(result.getHead())));
                return this.BindResultTriple(env, globals);
            }
            else {
                // A fresh empty frame is passed, because the nil case binds nothing.
                if (((result = this.CheckEmptyRest(head, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                    env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(result.getHead())));
                    return this.ProcessRestBranch(env, globals);
                }
                else {
                    throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(SharedFileConstants.MatchCaseString)));
                }
            }
        }
        
        /// <summary>
        /// Gives a new original file the next file number, CurrentValue plus One, and makes the
        /// current ProjectName its first project. It stores the new number back under CountKey so
        /// the following new file counts on from it. For example, a counter of 4 gives FileNumber
        /// 5, and CountKey then maps to 5.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessRestBranch(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            env.setVariable(ProjectSymbols.FileNumber, env.lookupVariable(ProjectSymbols.AddSymbol).apply(env.lookupVariable(ProjectSymbols.CurrentValue).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(SharedFileConstants.One)).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)).forceAllSolutions();
            env.setVariable(ProjectSymbols.FirstProject, env.lookupVariable(ProjectSymbols.ProjectName)).forceAllSolutions();
            return env.lookupVariable(ProjectSymbols.PutHash).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(SharedFileConstants.CountKey)).crossCons(env.lookupVariable(ProjectSymbols.SharedFilesInfo).crossCons(env.lookupVariable(ProjectSymbols.FileNumber).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
        }
        
        /// <summary>
        /// Succeeds only when the expression is nil and then returns the given frame unchanged.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckEmptyRest(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((expr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return cframe;
        }
        
        /// <summary>
        /// Copies the stored triple into the variables RunRuleBody defined: FileNumber from
        /// IdSymbol, FirstProject from Prj and ProjectCount from Ct. RunRuleBody then adds One to
        /// ProjectCount for the current project.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindResultTriple(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            env.setVariable(ProjectSymbols.FileNumber, env.lookupVariable(ProjectSymbols.IdSymbol)).forceAllSolutions();
            env.setVariable(ProjectSymbols.FirstProject, env.lookupVariable(ProjectSymbols.Prj)).forceAllSolutions();
            return env.setVariable(ProjectSymbols.ProjectCount, env.lookupVariable(ProjectSymbols.Ct));
        }
        
        /// <summary>
        /// wfeFunctorCheckExpression yields null unless the expression is headed by Epair. The cdr
        /// of the returned compound is the argument list.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorPrefix(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (( (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ProjectSymbols.Epair)) != null)) {
                return this.CollectThreeArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Requires exactly three arguments and binds them in order. For example, (Epair 7 p 2)
        /// gives IdSymbol=7, Prj=p and Ct=2, while two or four arguments give the empty stream,
        /// which makes MatchRuleHead try the nil case.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CollectThreeArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp.Length() == 3)) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ProjectSymbols.IdSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ProjectSymbols.Prj, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ProjectSymbols.Ct, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
                return cframe;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Matcher for rule 2. It needs exactly two arguments, the first bound to TargetFile and
        /// the second to Target, and any other length yields the empty stream so that apply falls
        /// back to its unmatched handling.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CollectPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if ((exp.Length() == 2)) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ProjectSymbols.TargetFile, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ProjectSymbols.Target, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
                return cframe;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Body of rule 2. It returns the second argument as bound and does not read TargetFile.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnRuleVariable(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(ProjectSymbols.Target);
        }
        
        /// <summary>
        /// Matcher for rule 1. It needs exactly one argument, which MatchSchArgs tests with
        /// EnvironmentMatcher. Each resulting frame is extended through SchMatcherInternalFunction,
        /// given Sch, the argument and env, and the stream of frames becomes the bindings that
        /// apply uses.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                        && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                return new Zenletia.Kablok.Runtime.matcher.MatchSchArgs().apply(new Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList(new EnvironmentMatcher(env), null), exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.matcher.SchMatcherInternalFunction(ProjectSymbols.Sch, new Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList(new EnvironmentMatcher(env), null), exp.car, env));
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Body of rule 1. It calls CcEndIf with no arguments, combines Sch with that value through
        /// PowerSymbol and passes the result to CleanMixedFile. Sch must come from the frame built
        /// by MatchFirstPair.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildFirstBranch(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(ProjectSymbols.CleanMixedFile).apply(env.lookupVariable(ProjectSymbols.PowerSymbol).apply(env.lookupVariable(ProjectSymbols.Sch).crossCons(env.lookupVariable(ProjectSymbols.CcEndIf).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
        }
        
        /// <summary>
        /// Matcher for rule 0. It works like MatchFirstPair but uses SymbolTailMatcher, so each
        /// frame also carries PrjName.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSecondPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                        && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                return new Zenletia.Kablok.Runtime.matcher.MatchSchArgs().apply(new Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList(new SymbolTailMatcher(env), null), exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.matcher.SchMatcherInternalFunction(ProjectSymbols.Sch, new Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList(new SymbolTailMatcher(env), null), exp.car, env));
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Body of rule 0. It works like BuildFirstBranch but calls CcElseIf with the matched
        /// PrjName.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildSecondBranch(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(ProjectSymbols.CleanMixedFile).apply(env.lookupVariable(ProjectSymbols.PowerSymbol).apply(env.lookupVariable(ProjectSymbols.Sch).crossCons(env.lookupVariable(ProjectSymbols.CcElseIf).apply(env.lookupVariable(ProjectSymbols.PrjName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
        }
        
        /// <summary>
        /// Callback from GenericInternalFunction. Labels 0, 1 and 3 come from apply, with the
        /// globals in state[0]; they extend the closure environment with the frame at the head of
        /// the stream element and run the matching body. Label 2 comes from ContinueMatches, with
        /// the match frame in state[0].
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            switch (label) {
                case 3:
                    // The extended environment is placed in the static
                    // InternalFunction.addjoinresult and read back at once, so each callback
                    // overwrites it.
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg.getHead())));
                    result = RunRuleBody(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[0])));
                    break;
                case 2:
                    // Label 2 returns the empty stream at once for a FALSE answer, so that answer
                    // contributes nothing to the flatmap.
                    if ((arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) {
                        result = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(state[0]));
                    }
                    else {
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                    break;
                case 1:
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg.getHead())));
                    result = BuildFirstBranch(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[0])));
                    break;
                case 0:
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg.getHead())));
                    result = BuildSecondBranch(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[0])));
                    break;
            }
            return result;
        }
        /// <summary>
        /// Selects the rule that apply runs. Only the ids 0 to 3 have cases, and getcopy carries
        /// the value over.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// The globals parameter is not stored. env goes to the base class and is the environment
        /// that apply and call extend.
        /// </summary>
        public RuleClosure2(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
                    : base(env) {
            closureid = cid;
        }
        
        /// <summary>
        /// Entry point used by the evaluator. Without CallXOperator, only the first frame of a
        /// match is used and the body runs once, returning its value. Under CallXOperator, every
        /// frame is processed through flatmap with a label equal to closureid, so a multi-valued
        /// result comes back as a stream.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable bindings = null;
            switch (closureid) {
                case 3:
                    bindings = EvaluateQuery(args, env, globals);
                    if ((bindings != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                        if ((exp != ProjectSymbols.CallXOperator)) {
                            result = RunRuleBody(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(bindings.getHead()))), globals);
                        }
                        else {
                            result = bindings.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, new object[] { globals}));
                        }
                    }
                    break;
                case 2:
                    // Rule 2 has no CallXOperator branch, so a match returns Target directly even
                    // under CallXOperator.
                    bindings = CollectPair(args, env, globals);
                    if ((bindings != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                        result = ReturnRuleVariable(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(bindings.getHead()))), globals);
                    }
                    break;
                case 1:
                    bindings = MatchFirstPair(args, env, globals);
                    if ((bindings != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                        if ((exp != ProjectSymbols.CallXOperator)) {
                            result = BuildFirstBranch(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(bindings.getHead()))), globals);
                        }
                        else {
                            result = bindings.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object[] { globals}));
                        }
                    }
                    break;
                case 0:
                    bindings = MatchSecondPair(args, env, globals);
                    if ((bindings != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                        if ((exp != ProjectSymbols.CallXOperator)) {
                            result = BuildSecondBranch(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(bindings.getHead()))), globals);
                        }
                        else {
                            result = bindings.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[] { globals}));
                        }
                    }
                    break;
            }
            // Handles arguments that no rule matched. Under CallXOperator the result is the empty
            // stream, a symbol atom is returned as given, and anything else throws
            // OutOfTheLanguageException carrying exp.
            if ((bindings == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                if ((exp == ProjectSymbols.CallXOperator)) {
                    result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else {
                    if ((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)) {
                        result = exp;
                    }
                    else {
                        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                    }
                }
            }
            return result;
        }
        
        /// <summary>
        /// Builds the same rule over another environment. Passing null for globals loses nothing,
        /// because the constructor ignores that parameter.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
            return new RuleClosure2(closureid, env, null);
        }
        
        /// <summary>
        /// Pattern for rule 1's single argument. It accepts only an expression headed by
        /// CcEndIfMixed with no arguments, and it adds no bindings.
        /// </summary>
        [System.Serializable()]
        public class EnvironmentMatcher : Zenletia.Kablok.Runtime.matcher.SchMatcherFunc {
            
            /// <summary>
            /// The matching methods take their own env parameter, which shadows this field inside
            /// them.
            /// </summary>
            private Zenletia.Kablok.Runtime.evaluator.environments.Environment env = null;
            
            public EnvironmentMatcher(Zenletia.Kablok.Runtime.evaluator.environments.Environment e) {
                env = e;
            }
            
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEnvironmentTail(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                // wfeFunctorCheckExpression yields null unless the functor is CcEndIfMixed. The
                // cdr holds the arguments that follow it.
                if (( (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ProjectSymbols.CcEndIfMixed)) != null)) {
                    return this.CheckNoTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
                }
                else {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
            
            /// <summary>
            /// Accepts only an empty argument list. For example, (CcEndIfMixed) matches and returns
            /// the frame unchanged, while (CcEndIfMixed x) gives the empty stream.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckNoTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                if ((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                    return cframe;
                }
                else {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
            
            /// <summary>
            /// The matcher framework calls this override, which passes the expression straight to
            /// the CcEndIfMixed test.
            /// </summary>
            public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                return this.MatchEnvironmentTail(exp, cframe, env, globals);
            }
        }
        
        /// <summary>
        /// Pattern for rule 0's single argument. It accepts an expression headed by CcElseIfMixed
        /// with exactly one argument and binds that argument to PrjName, which BuildSecondBranch
        /// later reads.
        /// </summary>
        [System.Serializable()]
        public class SymbolTailMatcher : Zenletia.Kablok.Runtime.matcher.SchMatcherFunc {
            
            private Zenletia.Kablok.Runtime.evaluator.environments.Environment env = null;
            
            public SymbolTailMatcher(Zenletia.Kablok.Runtime.evaluator.environments.Environment e) {
                env = e;
            }
            
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSymbolHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                // Null here means the functor is not CcElseIfMixed, so there is no match.
                if (( (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ProjectSymbols.CcElseIfMixed)) != null)) {
                    return this.BindSymbolHead(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
                }
                else {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
            
            /// <summary>
            /// Requires exactly one argument. For example, (CcElseIfMixed p) adds PrjName=p to the
            /// frame, while no argument or two arguments give the empty stream.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSymbolHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                if (((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                            && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                    cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ProjectSymbols.PrjName, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                    return cframe;
                }
                else {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
            
            /// <summary>
            /// The matcher framework calls this override, which passes the expression straight to
            /// the CcElseIfMixed test.
            /// </summary>
            public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                return this.MatchSymbolHead(exp, cframe, env, globals);
            }
        }
    }
}
