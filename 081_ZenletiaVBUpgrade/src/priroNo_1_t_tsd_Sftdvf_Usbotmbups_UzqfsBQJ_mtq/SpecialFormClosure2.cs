/*
 * A closure atom whose integer id picks one of six behaviours when the interpreter applies it to
 * an argument list. Ids 2 to 5 first check that there is exactly one argument and bind it in a
 * one-entry frame, then run a body method in the captured environment adjoined with that frame.
 * Ids 0 and 1 accept only an empty list. Some bodies create further instances of this class with
 * other ids and pass them, together with a list value, to procedures looked up in the environment.
 * These are id 4 and id 5 from RunProgramBody, and id 2 from RunFinalization. When binding fails,
 * apply falls back to returning the empty stream, returning the expression itself, or throwing.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_UzqfsBQJ_mtq
{
    /// <summary>
    /// Serializable, so the closure id and the environment given to the base constructor travel
    /// with the object.
    /// </summary>
    [System.Serializable]
    public class SpecialFormClosure2 : ClosureAtom
    {
        /// <summary>
        /// Selects the branch in apply. Any value outside 0 to 5 matches no case and leaves both
        /// locals null, so apply returns null without reaching the fallback.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// The globals argument is not stored or used here; only the id and environment are kept.
        /// </summary>
        public SpecialFormClosure2(int cid, Environment env, Globals globals) : base(env)
        {
            closureid = cid;
        }

        /// <summary>
        /// Binding failure is signalled by the shared KStream.theEmptyStream, compared by
        /// reference. On success the body's result is returned, often without being forced. For
        /// example, id 4 with args (x) binds SymbolX to x and returns the GetFileName application;
        /// id 4 with () takes the fallback path.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable internalClosure = null;
            Flowable noapply = null;

            switch (this.closureid)
            {
                case 5:
                    noapply = this.BindOutputArgument(args, env, globals);
                    if (noapply != KStream.theEmptyStream)
                    {
                        // The binder returns a Frame as a Flowable, and its head is cast back to
                        // Frame and adjoined to the captured env. The body then sees the new
                        // binding on top of the variables captured when the closure was created.
                        internalClosure = this.EvaluateGuard(env.adjoin(((Frame)noapply.getHead())), globals);
                    }
                    break;
                case 4:
                    noapply = this.BindSourceArgument(args, env, globals);
                    if (noapply != KStream.theEmptyStream)
                    {
                        internalClosure = this.EvaluateMappedExpression(env.adjoin(((Frame)noapply.getHead())), globals);
                    }
                    break;
                case 2:
                    noapply = this.BindTargetArgument(args, env, globals);
                    if (noapply != KStream.theEmptyStream)
                    {
                        internalClosure = this.RunSecondaryStep(env.adjoin(((Frame)noapply.getHead())), globals);
                    }
                    break;
                case 3:
                    noapply = this.BindInputArgument(args, env, globals);
                    if (noapply != KStream.theEmptyStream)
                    {
                        internalClosure = this.RunProgramBody(env.adjoin(((Frame)noapply.getHead())), globals);
                    }
                    break;
                case 1:
                    // Ids 1 and 0 take no parameters, so the empty PairFrame.nil stands in for the
                    // bound frame. Any non-empty args is treated as a binding failure.
                    if (args == Compound.nil)
                    {
                        noapply = PairFrame.nil;
                        internalClosure = this.RunInitialization(env.adjoin(((Frame)noapply.getHead())), globals);
                    }
                    else
                    {
                        noapply = KStream.theEmptyStream;
                    }
                    break;
                case 0:
                    {
                        if (args == Compound.nil)
                        {
                            noapply = PairFrame.nil;
                            internalClosure = this.ReturnNil(env.adjoin(((Frame)noapply.getHead())), globals);
                        }
                        else
                        {
                            noapply = KStream.theEmptyStream;
                        }
                    }
                    break;

            }


            // Only reached when binding failed. If exp is the CallXOperator symbol the result is
            // the empty stream; any other symbol is returned unchanged. Non-symbol expressions
            // raise OutOfTheLanguageException.
            if (noapply == KStream.theEmptyStream)
            {
                if (exp == SymbolCatalog.CallXOperator)
                {
                    internalClosure = KStream.theEmptyStream;
                }
                else if (exp is SymbolAtom)
                {
                    internalClosure = exp;
                }
                else
                {
                    throw new OutOfTheLanguageException(exp);
                }
            }

            return internalClosure;

        }//apply


        /// <summary>
        /// Keeps the id but attaches the new environment; null for globals is harmless because the
        /// constructor ignores it.
        /// </summary>
        public override ClosureAtom getcopy(Environment env)
        {
            return new SpecialFormClosure2(this.closureid, env, null);
        }
        #region "Lambdas"
        /// <summary>
        /// The test passes only when exp is non-empty and its cdr is nil, that is, exactly one
        /// element. For example, (a) binds FileNames to a, while () or (a b) yield the empty
        /// stream. The other Bind methods use the same test and differ only in the symbol bound.
        /// </summary>
        public Flowable BindInputArgument(Compound exp, Environment env, Globals globals)
        {
            Frame ret = PairFrame.nil;
            if (((exp == Compound.nil) || (exp.cdr != Compound.nil)) == false)
            {
                ret = ret.addBinding(new Binding(SymbolCatalog.FileNames, (Flowable)exp.car));
                return ret;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Each step is forced with forceAllSolutions so its side effects happen in this order
        /// before the next step reads the variables it set. CurrentModuleNames, for instance, must
        /// be set before it is read when building ModulesToProcess.
        /// </summary>
        public Flowable RunProgramBody(Environment env, Globals globals)
        {
            ((Sexp)env.defineVariable(SymbolCatalog.ModuleName, (Flowable)(TyperConstants.EmptyString))).forceAllSolutions();
            // An id-4 closure and the FileNames value are passed to MapSegment, and the result is
            // stored as CurrentModuleNames.
            env.setVariable(SymbolCatalog.CurrentModuleNames, env.lookupVariable(SymbolCatalog.MapSegment).apply(new SpecialFormClosure2(4, env, globals).crossCons(env.lookupVariable(SymbolCatalog.FileNames).crossCons(Compound.nil)), null, globals)).forceAllSolutions();
            // SetTypingGroup is applied to CurrentModuleNames, and the result is evaluated in
            // TyperEnv.
            env.lookupVariable(SymbolCatalog.Eval).apply(env.lookupVariable(SymbolCatalog.SetTypingGroup).apply(env.lookupVariable(SymbolCatalog.CurrentModuleNames).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.TyperEnv).crossCons(Compound.nil)), null, globals).forceAllSolutions();
            MUtils.the_sexecuting(SymbolCatalog.ResetExtSymbolTable, env.lookupVariable(SymbolCatalog.PrimitivesSymbolTable)).apply(Compound.nil, null, globals).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolCatalog.ModulesToProcess, env.lookupVariable(SymbolCatalog.ConsSegment).apply(env.lookupVariable(SymbolCatalog.Project).crossCons(env.lookupVariable(SymbolCatalog.CurrentModuleNames).crossCons(Compound.nil)), null, globals))).forceAllSolutions();
            env.lookupVariable(SymbolCatalog.ImportSymbolTable).apply(env.lookupVariable(SymbolCatalog.UserGlobals).crossCons(env.lookupVariable(SymbolCatalog.ModulesToProcess).crossCons(Compound.nil)), null, globals).forceAllSolutions();
            // An id-5 closure and FileNames go to IterSegment. Each id-5 application binds File
            // and may initialise the external symbol table before ProcessFile.
            env.lookupVariable(SymbolCatalog.IterSegment).apply(new SpecialFormClosure2(5, env, globals).crossCons(env.lookupVariable(SymbolCatalog.FileNames).crossCons(Compound.nil)), null, globals).forceAllSolutions();
            env.lookupVariable(SymbolCatalog.Eval).apply(new Compound(SymbolCatalog.TyperProjectRecordLocal, Compound.nil).crossCons(env.lookupVariable(SymbolCatalog.TyperEnv).crossCons(Compound.nil)), null, globals).forceAllSolutions();
            env.lookupVariable(SymbolCatalog.SaveResults).apply(Compound.nil, null, globals).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolCatalog.TargetFile, env.lookupVariable(SymbolCatalog.StringAppend).apply(env.lookupVariable(SymbolCatalog.QualaraProjectInfoGetOutDir).apply(env.lookupVariable(SymbolCatalog.GetProject).apply(Compound.nil, null, globals).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.QualaraProjectInfoGetOption).apply(env.lookupVariable(SymbolCatalog.GetProject).apply(Compound.nil, null, globals).crossCons(TyperConstants.ProjectNameKey.crossCons(Compound.nil)), null, globals).crossCons(TyperConstants.TypingInfoFileSuffix.crossCons(Compound.nil))), null, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolCatalog.CurrentPrjPreProcessFile, env.lookupVariable(SymbolCatalog.StringAppend).apply(env.lookupVariable(SymbolCatalog.CurrentPrjPreProcessPath).crossCons(TyperConstants.TypesTableFileName.crossCons(Compound.nil)), null, globals))).forceAllSolutions();
            // ToCorrect receives ten values in a fixed positional order, and its result is
            // evaluated in TyperEnvResult. TargetFile and CurrentPrjPreProcessFile, defined just
            // above, must exist by this point.
            env.lookupVariable(SymbolCatalog.Eval).apply(env.lookupVariable(SymbolCatalog.ToCorrect).apply(env.lookupVariable(SymbolCatalog.Source).crossCons(env.lookupVariable(SymbolCatalog.Project).crossCons(env.lookupVariable(SymbolCatalog.TmpDir).crossCons(env.lookupVariable(SymbolCatalog.FileNames).crossCons(env.lookupVariable(SymbolCatalog.TyperEnv).crossCons(env.lookupVariable(SymbolCatalog.MyEnvM).crossCons(env.lookupVariable(SymbolCatalog.TargetFile).crossCons(env.lookupVariable(SymbolCatalog.SupportAssessingAlt).crossCons(env.lookupVariable(SymbolCatalog.CorrectTypes).crossCons(env.lookupVariable(SymbolCatalog.CurrentPrjPreProcessFile).crossCons(Compound.nil)))))))))), null, globals).crossCons(env.lookupVariable(SymbolCatalog.TyperEnvResult).crossCons(Compound.nil)), null, globals).forceAllSolutions();
            env.lookupVariable(SymbolCatalog.CleanAfterFile).apply(Compound.nil, null, globals).forceAllSolutions();
            // Returns nil whatever the earlier steps produced.
            return Compound.nil;
        }

        /// <summary>
        /// Same one-argument test as BindInputArgument, binding the value to File for
        /// EvaluateGuard.
        /// </summary>
        public Flowable BindOutputArgument(Compound exp, Environment env, Globals globals)
        {
            Frame ret = PairFrame.nil;
            if (((exp == Compound.nil) || (exp.cdr != Compound.nil)) == false)
            {
                ret = ret.addBinding(new Binding(SymbolCatalog.File, (Flowable)exp.car));
                return ret;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// The external symbol table is initialised for File only when LocalTypingMode's head is
        /// not FALSE. The ProcessFile result is returned unforced, so apply hands it back lazily.
        /// </summary>
        public Flowable EvaluateGuard(Environment env, Globals globals)
        {
            if (env.lookupVariable(SymbolCatalog.LocalTypingMode).getHead() != Globals.FALSE)
            {
                MUtils.the_sexecuting(SymbolCatalog.InitExtSymbolTable, env.lookupVariable(SymbolCatalog.PrimitivesSymbolTable)).apply(env.lookupVariable(SymbolCatalog.File).crossCons(Compound.nil), null, globals).forceAllSolutions();
            }
            return env.lookupVariable(SymbolCatalog.ProcessFile).apply(env.lookupVariable(SymbolCatalog.File).crossCons(Compound.nil), null, globals);
        }

        /// <summary>
        /// One-argument binder for id 4, binding the value to SymbolX.
        /// </summary>
        public Flowable BindSourceArgument(Compound exp, Environment env, Globals globals)
        {
            Frame ret = PairFrame.nil;
            if (((exp == Compound.nil) || (exp.cdr != Compound.nil)) == false)
            {
                ret = ret.addBinding(new Binding(SymbolCatalog.SymbolX, (Flowable)exp.car));
                return ret;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Applies GetFileName to the bound SymbolX value; this is the per-element function
        /// RunProgramBody passes to MapSegment.
        /// </summary>
        public Flowable EvaluateMappedExpression(Environment env, Globals globals)
        {
            return env.lookupVariable(SymbolCatalog.GetFileName).apply(env.lookupVariable(SymbolCatalog.SymbolX).crossCons(Compound.nil), null, globals);
        }

        /// <summary>
        /// When LoadPreProcessInfo's head is FALSE, RunFinalization is forced first. A status
        /// message is sent only if CorrectTypes is not FALSE.
        /// </summary>
        public Flowable RunInitialization(Environment env, Globals globals)
        {
            if (env.lookupVariable(SymbolCatalog.LoadPreProcessInfo).getHead() == Globals.FALSE)
            {
                this.RunFinalization(env, globals).forceAllSolutions();
            }
            if (env.lookupVariable(SymbolCatalog.CorrectTypes).getHead() != Globals.FALSE)
            {
                env.lookupVariable(SymbolCatalog.RsUpdateStatus).apply(env.lookupVariable(SymbolCatalog.IdsUpdatingMsg).crossCons(TyperConstants.EmptyString.crossCons(Compound.nil)), null, globals).forceAllSolutions();
            }
            // Same ToCorrect call as in RunProgramBody, except that SourceFiles replaces
            // FileNames. The output path is also computed inline from the out dir, the
            // project-name option and the suffix, rather than read from TargetFile. The result is
            // returned unforced.
            return env.lookupVariable(SymbolCatalog.Eval).apply(env.lookupVariable(SymbolCatalog.ToCorrect).apply(env.lookupVariable(SymbolCatalog.Source).crossCons(env.lookupVariable(SymbolCatalog.Project).crossCons(env.lookupVariable(SymbolCatalog.TmpDir).crossCons(env.lookupVariable(SymbolCatalog.SourceFiles).crossCons(env.lookupVariable(SymbolCatalog.TyperEnv).crossCons(env.lookupVariable(SymbolCatalog.MyEnvM).crossCons(env.lookupVariable(SymbolCatalog.StringAppend).apply(env.lookupVariable(SymbolCatalog.QualaraProjectInfoGetOutDir).apply(env.lookupVariable(SymbolCatalog.GetProject).apply(Compound.nil, null, globals).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.QualaraProjectInfoGetOption).apply(env.lookupVariable(SymbolCatalog.GetProject).apply(Compound.nil, null, globals).crossCons(TyperConstants.ProjectNameKey.crossCons(Compound.nil)), null, globals).crossCons(TyperConstants.TypingInfoFileSuffix.crossCons(Compound.nil))), null, globals).crossCons(env.lookupVariable(SymbolCatalog.SupportAssessingAlt).crossCons(env.lookupVariable(SymbolCatalog.CorrectTypes).crossCons(env.lookupVariable(SymbolCatalog.CurrentPrjPreProcessFile).crossCons(Compound.nil)))))))))), null, globals).crossCons(env.lookupVariable(SymbolCatalog.TyperEnvResult).crossCons(Compound.nil)), null, globals);
        }

        /// <summary>
        /// Unlike RunProgramBody, ImportSymbolTable gets only UserGlobals here. Files are iterated
        /// from SourceFiles through id-2 closures, and both Typer and Library project records are
        /// evaluated before saving.
        /// </summary>
        public Flowable RunFinalization(Environment env, Globals globals)
        {
            env.lookupVariable(SymbolCatalog.RsUpdateStatus).apply(env.lookupVariable(SymbolCatalog.IdsTypingMsg).crossCons(TyperConstants.EmptyString.crossCons(Compound.nil)), null, globals).forceAllSolutions();
            env.lookupVariable(SymbolCatalog.ImportSymbolTable).apply(env.lookupVariable(SymbolCatalog.UserGlobals).crossCons(Compound.nil), null, globals).forceAllSolutions();
            env.lookupVariable(SymbolCatalog.Eval).apply(new Compound(SymbolCatalog.TyperProjectScopeAddBinding, Compound.nil).crossCons(env.lookupVariable(SymbolCatalog.TyperEnv).crossCons(Compound.nil)), null, globals).forceAllSolutions();
            env.lookupVariable(SymbolCatalog.IterSegment).apply(new SpecialFormClosure2(2, env, globals).crossCons(env.lookupVariable(SymbolCatalog.SourceFiles).crossCons(Compound.nil)), null, globals).forceAllSolutions();
            env.lookupVariable(SymbolCatalog.Eval).apply(new Compound(SymbolCatalog.TyperProjectRecordLocal, Compound.nil).crossCons(env.lookupVariable(SymbolCatalog.TyperEnv).crossCons(Compound.nil)), null, globals).forceAllSolutions();
            env.lookupVariable(SymbolCatalog.Eval).apply(new Compound(SymbolCatalog.LibraryProjectRecordLocal, Compound.nil).crossCons(env.lookupVariable(SymbolCatalog.TyperEnv).crossCons(Compound.nil)), null, globals).forceAllSolutions();
            // SaveResults is returned unforced; RunInitialization forces it when it calls this
            // method.
            return env.lookupVariable(SymbolCatalog.SaveResults).apply(Compound.nil, null, globals);
        }

        /// <summary>
        /// One-argument binder for id 2, binding the value to SymbolF.
        /// </summary>
        public Flowable BindTargetArgument(Compound exp, Environment env, Globals globals)
        {
            Frame ret = PairFrame.nil;
            if (((exp == Compound.nil) || (exp.cdr != Compound.nil)) == false)
            {
                ret = ret.addBinding(new Binding(SymbolCatalog.SymbolF, (Flowable)exp.car));
                return ret;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Unlike EvaluateGuard, this initialises the external symbol table for every file
        /// unconditionally before applying ProcessFile.
        /// </summary>
        public Flowable RunSecondaryStep(Environment env, Globals globals)
        {
            MUtils.the_sexecuting(SymbolCatalog.InitExtSymbolTable, env.lookupVariable(SymbolCatalog.PrimitivesSymbolTable)).apply(env.lookupVariable(SymbolCatalog.SymbolF).crossCons(Compound.nil), null, globals).forceAllSolutions();
            return env.lookupVariable(SymbolCatalog.ProcessFile).apply(env.lookupVariable(SymbolCatalog.SymbolF).crossCons(Compound.nil), null, globals);
        }

        /// <summary>
        /// Body for id 0, which ignores its environment and yields nil.
        /// </summary>
        public Flowable ReturnNil(Environment env, Globals globals)
        {
            return Compound.nil;
        }
        #endregion

    }//SpecialFormClosure2
}
