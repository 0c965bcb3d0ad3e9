/*
 * Runs the steps that load a type library and translate its type infos, as interpreter closures
 * that share one environment. Each RuleClosure carries a numeric id, and apply uses it to pick
 * which argument name to bind and which body to run. Id 4 processes a whole library. Id 0
 * processes one type info: it defines Vars, Methods and Dispatch in its frame, then builds
 * closures 1, 2 and 3 over that same environment. Those three closures read the names back, each
 * with its own LoopIndex argument. Every step forces its result with forceAllSolutions before the
 * next one runs, so the side effects on shared variables happen in the written order.
 */
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using System;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_tlfmfupot_qspdfttjoh_mtq
{
	/// <summary>
	/// A closure whose behaviour is chosen by closureid rather than by a stored lambda body;
	/// getcopy keeps the id, so a copy runs the same body over a different environment.
	/// </summary>
	[System.Serializable()]
	public class RuleClosure : ClosureAtom
	{
/// <summary>
/// Selects the body that apply runs: 0 binds Skeleton, 1 to 3 bind LoopIndex, and 4 binds Typelib.
/// </summary>
public int closureid = 0;
public RuleClosure(int cid, Environment env,Globals globals)
: base( env)
{
closureid = cid;
}

        /// <summary>
        /// Binds the single argument to a frame, adjoins that frame to the captured environment,
        /// and runs the body chosen by closureid. An id outside 0–4 leaves lamObj and result null,
        /// so null is returned.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
        Flowable result = null;
        Flowable lamObj = null;
switch (closureid)
{
case 3:
// Id 3 handles one entry of the Dispatch interface at the bound index.
lamObj = BindSecondOperandFrame(args,this.env,globals);
            if (lamObj != KStream.theEmptyStream)
{
result = RunMainQuery(this.env.adjoin((Frame)(object)lamObj.getHead()), globals);
}
break;
case 2:
// Id 2 handles one entry of Methods at the bound index.
lamObj = BindThirdOperandFrame(args,this.env,globals);
            if (lamObj != KStream.theEmptyStream)
{
result = ClassifyCompound(this.env.adjoin((Frame)(object)lamObj.getHead()), globals);
}
break;
case 1:
// Id 1 handles one variable of Vars at the bound index.
lamObj = BindFourthOperandFrame(args,this.env,globals);
            if (lamObj != KStream.theEmptyStream)
{
result = SolveGoal(this.env.adjoin((Frame)(object)lamObj.getHead()), globals);
}
break;
case 4:
// Id 4 handles a whole type library.
lamObj = BindSingleOperandFrame(args,this.env,globals);
            if (lamObj != KStream.theEmptyStream)
{
result = ExecuteQuery(this.env.adjoin((Frame)(object)lamObj.getHead()), globals);
}
break;
case 0:
// Id 0 handles one type info, bound as Skeleton.
lamObj = BindFirstOperandFrame(args,this.env,globals);
            if (lamObj != KStream.theEmptyStream)
{
result = InitializeRuleVariables(this.env.adjoin((Frame)(object)lamObj.getHead()), globals);
}
break;
}
 // Reached when args did not hold exactly one element. A CallXOperator expression yields the empty
 // stream, and any other symbol is returned unchanged. A non-symbol expression raises
 // OutOfTheLanguageException.
 if (lamObj == KStream.theEmptyStream) {if( exp == SymbolNames.CallXOperator) result = KStream.theEmptyStream; else if(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)  result = exp; else throw new OutOfTheLanguageException(exp);}
return result;
        }

        /// <summary>
        /// The globals argument is passed as null; the constructor passes only env to the base.
        /// </summary>
        public override ClosureAtom getcopy(Environment env)
        {
            return new RuleClosure(closureid, env, null);
        }

        /// <summary>
        /// Succeeds only for a one-element list. For (x), it returns a frame binding name to x. For
        /// an empty list or (x y), it returns KStream.theEmptyStream, which apply treats as a
        /// failed match.
        /// </summary>
        private static Flowable BindOperand(Compound exp, SymbolAtom name)
        {
            Frame frame = PairFrame.nil;
            if ((object)exp != (object)Compound.nil && (object)exp.cdr == (object)Compound.nil)
            {
                frame = frame.addBinding(new Binding(name, (Flowable)exp.car));
                return frame;
            }
            return KStream.theEmptyStream;
        }

        private static bool IsTrue(Flowable value)
        {
            // Only a head identical to Globals.FALSE counts as false; every other value, empty
            // string and zero included, counts as true.
            return (object)value.getHead() != (object)Globals.FALSE;
        }

        private Flowable ApplyToVariable(Environment env, Globals globals, SymbolAtom function, SymbolAtom variable)
        {
            // Looks up both symbols in env and calls the function with a one-element argument list
            // holding the variable's value.
            return env.lookupVariable(function).apply(env.lookupVariable(variable).crossCons((Flowable)Compound.nil), null, globals);
        }

        private bool AreEqual(Environment env, Globals globals, SymbolAtom variable, Sexp constant)
        {
            // Compares through the interpreter's own IsEqual function, not C# equality, so the
            // result follows that function's rules.
            return IsTrue(env.lookupVariable(SymbolNames.IsEqual).apply(env.lookupVariable(variable).crossCons(constant.crossCons((Flowable)Compound.nil)), null, globals));
        }

        private bool ExceedsZero(Environment env, Globals globals, SymbolAtom variable)
        {
            // Checks the variable against IntegerZero with the interpreter's GreaterThan.
            return IsTrue(env.lookupVariable(SymbolNames.GreaterThan).apply(env.lookupVariable(variable).crossCons(((Sexp)ActiveXTypeAtoms.IntegerZero).crossCons((Flowable)Compound.nil)), null, globals));
        }

        private Flowable ProcessByInvokeKind(Environment env, Globals globals, SymbolAtom member)
        {
            // The invoke-kind tests run in the order 1, 2, 4, 8, and the first match wins. For
            // MethodType 4, the first two comparisons fail and ProcessPropLet runs. A value
            // matching none of them returns Globals.FALSE without processing the member.
            if (AreEqual(env, globals, SymbolNames.MethodType, (Sexp)ActiveXTypeAtoms.IntegerOne))
            {
                return ApplyToVariable(env, globals, SymbolNames.ProcessSubDecl, member);
            }
            if (AreEqual(env, globals, SymbolNames.MethodType, (Sexp)ActiveXTypeAtoms.IntegerTwo))
            {
                return ApplyToVariable(env, globals, SymbolNames.ProcessPropGet, member);
            }
            if (AreEqual(env, globals, SymbolNames.MethodType, (Sexp)ActiveXTypeAtoms.IntegerFour))
            {
                return ApplyToVariable(env, globals, SymbolNames.ProcessPropLet, member);
            }
            if (AreEqual(env, globals, SymbolNames.MethodType, (Sexp)ActiveXTypeAtoms.IntegerEight))
            {
                return ApplyToVariable(env, globals, SymbolNames.ProcessPropSet, member);
            }
            return (Flowable)Globals.FALSE;
        }

        public Flowable BindSingleOperandFrame(Compound exp, Environment env, Globals globals)
        {
            return BindOperand(exp, SymbolNames.Typelib);
        }

        public Flowable ExecuteQuery(Environment env, Globals globals)
        {
            if (IsTrue(env.lookupVariable(SymbolNames.BasicSkeletonsLoaded)))
            {
                // Only when BasicSkeletonsLoaded is true, the AdvanceControl object's InitFile
                // receives the library's type-info count.
                MUtils.the_sexecuting(SymbolNames.InitFile, env.lookupVariable(SymbolNames.AdvanceControl)).apply(ApplyToVariable(env, globals, SymbolNames.VbTypelibGetNumberOfTypeInfos, SymbolNames.Typelib).crossCons((Flowable)Compound.nil), null, globals).forceAllSolutions();
            }
            ((Sexp)env.defineVariable(SymbolNames.IsAlias, ApplyToVariable(env, globals, SymbolNames.VbTypelibKGetAlias, SymbolNames.Typelib))).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolNames.IsRenames, ApplyToVariable(env, globals, SymbolNames.VbTypelibKGetRename, SymbolNames.Typelib))).forceAllSolutions();
            // CurrentLibraryName is updated with setVariable, not defined locally, so the name
            // stays visible to other code until it is cleared to the empty string near the end.
            env.setVariable(SymbolNames.CurrentLibraryName, ApplyToVariable(env, globals, SymbolNames.VbTypelibKGetName, SymbolNames.Typelib)).forceAllSolutions();
            // Registers the library name in the renaming table, passing the same name as both
            // arguments.
            MUtils.the_sexecuting(SymbolNames.AddCsName, env.lookupVariable(SymbolNames.RenamingTable)).apply(env.lookupVariable(SymbolNames.CurrentLibraryName).crossCons(env.lookupVariable(SymbolNames.CurrentLibraryName).crossCons((Flowable)Compound.nil)), null, globals).forceAllSolutions();

            // Both conditions are required: the library name must equal ComSvcsLibName, and the
            // SwFeatureComsvcsLib feature must be reported on.
            if (AreEqual(env, globals, SymbolNames.CurrentLibraryName, (Sexp)ActiveXTypeAtoms.ComSvcsLibName)
                && IsTrue(MUtils.the_sexecuting(SymbolNames.IsFeatureOn, env.lookupVariable(SymbolNames.SwitchableFeatureManager)).apply(env.lookupVariable(SymbolNames.SwFeatureComsvcsLib).crossCons((Flowable)Compound.nil), null, globals)))
            {
                env.setVariable(SymbolNames.TranslatingComplusPrj, (Flowable)Globals.TRUE).forceAllSolutions();
            }
            if (AreEqual(env, globals, SymbolNames.CurrentLibraryName, (Sexp)ActiveXTypeAtoms.AspTypeLibraryName))
            {
                env.setVariable(SymbolNames.AspLibraryReferenced, (Flowable)Globals.TRUE).forceAllSolutions();
            }
            // CurrentModuleName must be set before RegisterRenameMaps, which keys its maps by it.
            env.setVariable(SymbolNames.CurrentModuleName, env.lookupVariable(SymbolNames.CurrentLibraryName)).forceAllSolutions();

            Flowable multipleHashtable = env.lookupVariable(SymbolNames.MultipleHashtable);
            // The one-element argument list (FALSE) is created once, cached in
            // ActiveXTypeAtoms.ReservedCompound9, and reused by later calls.
            Compound segmentArgs = ActiveXTypeAtoms.ReservedCompound9;
            if ((object)segmentArgs == null)
            {
                segmentArgs = new Compound((Sexp)Globals.FALSE, (Compound)Compound.nil);
                ActiveXTypeAtoms.ReservedCompound9 = segmentArgs;
            }
            env.setVariable(SymbolNames.ModuleTmpTable, multipleHashtable.apply(segmentArgs, null, globals)).forceAllSolutions();

            // Reports the loading status with the IdsLoadingTypeLibMsg message and the library
            // name.
            env.lookupVariable(SymbolNames.RsUpdateStatus).apply(env.lookupVariable(SymbolNames.IdsLoadingTypeLibMsg).crossCons(env.lookupVariable(SymbolNames.CurrentLibraryName).crossCons((Flowable)Compound.nil)), null, globals).forceAllSolutions();
            if (IsTrue(env.lookupVariable(SymbolNames.ProcessingActiveX)))
            {
                // Records the library name in ActiveXModulesTable with the value TRUE.
                env.lookupVariable(SymbolNames.Puthash).apply(env.lookupVariable(SymbolNames.CurrentLibraryName).crossCons(env.lookupVariable(SymbolNames.ActiveXModulesTable).crossCons(((Sexp)Globals.TRUE).crossCons((Flowable)Compound.nil))), null, globals).forceAllSolutions();
            }
            // Rename maps are registered only when the library reports a rename that is not the
            // empty string.
            if (!AreEqual(env, globals, SymbolNames.IsRenames, (Sexp)ActiveXTypeAtoms.EmptyString))
            {
                RegisterRenameMaps(env, globals).forceAllSolutions();
            }
            // Types are processed while RenamedActiveXName still holds any rename set just before,
            // and it is reset right after.
            ApplyToVariable(env, globals, SymbolNames.ProcessTypes, SymbolNames.Typelib).forceAllSolutions();
            env.setVariable(SymbolNames.RenamedActiveXName, (Flowable)ActiveXTypeAtoms.EmptyString).forceAllSolutions();
            if (!AreEqual(env, globals, SymbolNames.IsAlias, (Sexp)ActiveXTypeAtoms.EmptyString))
            {
                // A non-empty alias is consed onto AliasesActiveXTable, which then becomes the
                // table's new value.
                env.setVariable(SymbolNames.AliasesActiveXTable, env.lookupVariable(SymbolNames.ConsSegment).apply(env.lookupVariable(SymbolNames.IsAlias).crossCons(env.lookupVariable(SymbolNames.AliasesActiveXTable).crossCons((Flowable)Compound.nil)), null, globals)).forceAllSolutions();
            }
            // The remaining assignments reset per-library state: a fresh empty segment, an empty
            // library name and the default sub name.
            env.setVariable(SymbolNames.LocalTypesToBeProcessed, env.lookupVariable(SymbolNames.Segment).apply((Compound)Compound.nil, null, globals)).forceAllSolutions();
            env.setVariable(SymbolNames.CurrentLibraryName, (Flowable)ActiveXTypeAtoms.EmptyString).forceAllSolutions();
            env.setVariable(SymbolNames.CurrentSubName, env.lookupVariable(SymbolNames.DefaultSubName)).forceAllSolutions();
            // The result of the AdvanceBlock step on AdvanceControl becomes the closure's result.
            return MUtils.the_sexecuting(SymbolNames.AdvanceBlock, env.lookupVariable(SymbolNames.AdvanceControl)).apply((Compound)Compound.nil, null, globals);
        }

        public Flowable RegisterRenameMaps(Environment env, Globals globals)
        {
            // RenamedActiveXName takes the rename, and ExecuteQuery later resets it after
            // ProcessTypes.
            env.setVariable(SymbolNames.RenamedActiveXName, env.lookupVariable(SymbolNames.IsRenames)).forceAllSolutions();

            Flowable typeOptions = ApplyToVariable(env, globals, SymbolNames.StandardTypeOptions, SymbolNames.IsRenames);
            // Builds the qualified name as ProjectName, DotSeparator and the rename, joined by
            // StringAppend.
            Flowable qualifiedName = env.lookupVariable(SymbolNames.StringAppend).apply(env.lookupVariable(SymbolNames.ProjectName).crossCons(((Sexp)ActiveXTypeAtoms.DotSeparator).crossCons(env.lookupVariable(SymbolNames.IsRenames).crossCons((Flowable)Compound.nil))), null, globals);
            // Stores a type map for the current module, from the standard type options of the
            // rename to a constructor entry built from the qualified name.
            env.lookupVariable(SymbolNames.PpinfoPutTypeMap).apply(env.lookupVariable(SymbolNames.CurrentModuleName).crossCons(typeOptions.crossCons(env.lookupVariable(SymbolNames.PpinfoConstructor).crossCons(qualifiedName.crossCons((Flowable)Compound.nil)))), null, globals).forceAllSolutions();

            Flowable fieldOptions = ApplyToVariable(env, globals, SymbolNames.StandardFieldOptions, SymbolNames.IsRenames);
            // Stores the field map in the same way, from the rename's standard field options to
            // PpinfoStandardFieldOptions and the rename. Its result is returned unforced, so the
            // caller forces it.
            return env.lookupVariable(SymbolNames.PpinfoPutMap).apply(env.lookupVariable(SymbolNames.CurrentModuleName).crossCons(fieldOptions.crossCons(env.lookupVariable(SymbolNames.PpinfoStandardFieldOptions).crossCons(env.lookupVariable(SymbolNames.IsRenames).crossCons((Flowable)Compound.nil)))), null, globals);
        }

        public Flowable BindFirstOperandFrame(Compound exp, Environment env, Globals globals)
        {
            return BindOperand(exp, SymbolNames.Skeleton);
        }

        public Flowable InitializeRuleVariables(Environment env, Globals globals)
        {
            ((Sexp)env.defineVariable(SymbolNames.Vars, ApplyToVariable(env, globals, SymbolNames.VbTypeInfoGetVars, SymbolNames.Skeleton))).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolNames.Methods, ApplyToVariable(env, globals, SymbolNames.VbTypeInfoGetMethods, SymbolNames.Skeleton))).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolNames.Events, ApplyToVariable(env, globals, SymbolNames.VbTypeInfoGetEvents, SymbolNames.Skeleton))).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolNames.Dispatch, ApplyToVariable(env, globals, SymbolNames.VbTypeInfoGetDispatch, SymbolNames.Skeleton))).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolNames.LoopIndex, (Flowable)ActiveXTypeAtoms.IntegerZero)).forceAllSolutions();

            // Passes the variable count and closure 1 to IterN. Closure 1 binds its one argument
            // as LoopIndex and reads Vars from this environment, so Vars must already be defined
            // here.
            env.lookupVariable(SymbolNames.IterN).apply(ApplyToVariable(env, globals, SymbolNames.CVarDefsInfoGetNumVars, SymbolNames.Vars).crossCons(new RuleClosure(1, env, globals).crossCons((Flowable)Compound.nil)), null, globals).forceAllSolutions();
            // Implements are processed after the variables and before the method count is read.
            ApplyToVariable(env, globals, SymbolNames.ProcessImplements, SymbolNames.Methods).forceAllSolutions();

            ((Sexp)env.defineVariable(SymbolNames.NumMethods, ApplyToVariable(env, globals, SymbolNames.CInterfaceInfoGetNumMethods, SymbolNames.Methods))).forceAllSolutions();
            // Closure 2 covers Methods in the same way, with the count taken from NumMethods.
            env.lookupVariable(SymbolNames.IterN).apply(env.lookupVariable(SymbolNames.NumMethods).crossCons(new RuleClosure(2, env, globals).crossCons((Flowable)Compound.nil)), null, globals).forceAllSolutions();
            // LoadAxSkeletonsExceptions runs only when at least one method was reported. It runs
            // again in the dispatch branch below.
            if (ExceedsZero(env, globals, SymbolNames.NumMethods))
            {
                env.lookupVariable(SymbolNames.LoadAxSkeletonsExceptions).apply((Compound)Compound.nil, null, globals).forceAllSolutions();
            }

            ((Sexp)env.defineVariable(SymbolNames.NumDispatch, ApplyToVariable(env, globals, SymbolNames.CInterfaceInfoGetNumMethods, SymbolNames.Dispatch))).forceAllSolutions();
            // Closure 3 covers the Dispatch interface. Its count comes from the same
            // CInterfaceInfoGetNumMethods accessor, applied to Dispatch.
            env.lookupVariable(SymbolNames.IterN).apply(env.lookupVariable(SymbolNames.NumDispatch).crossCons(new RuleClosure(3, env, globals).crossCons((Flowable)Compound.nil)), null, globals).forceAllSolutions();
            if (ExceedsZero(env, globals, SymbolNames.NumDispatch))
            {
                // Returns the result of LoadAxSkeletonsExceptions unforced when the dispatch count
                // is above zero; otherwise, returns the empty list.
                return env.lookupVariable(SymbolNames.LoadAxSkeletonsExceptions).apply((Compound)Compound.nil, null, globals);
            }
            return (Flowable)Compound.nil;
        }

        public Flowable BindSecondOperandFrame(Compound exp, Environment env, Globals globals)
        {
            return BindOperand(exp, SymbolNames.LoopIndex);
        }

        public Flowable RunMainQuery(Environment env, Globals globals)
        {
            // Simply delegates to ClassifyAndRun.
            return ClassifyAndRun(env, globals);
        }

        public Flowable ClassifyAndRun(Environment env, Globals globals)
        {
            ((Sexp)env.defineVariable(SymbolNames.CurrentDispatch, env.lookupVariable(SymbolNames.CInterfaceInfoGetMethod).apply(env.lookupVariable(SymbolNames.Dispatch).crossCons(env.lookupVariable(SymbolNames.LoopIndex).crossCons((Flowable)Compound.nil)), null, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolNames.MethodType, ApplyToVariable(env, globals, SymbolNames.CMethodInfoGetInvokeKind, SymbolNames.CurrentDispatch))).forceAllSolutions();
            // Reads the method at LoopIndex from Dispatch, stores its invoke kind in MethodType,
            // and hands the entry to ProcessByInvokeKind. MethodType must be defined before that
            // call, because ProcessByInvokeKind looks it up.
            return ProcessByInvokeKind(env, globals, SymbolNames.CurrentDispatch);
        }

        public Flowable BindThirdOperandFrame(Compound exp, Environment env, Globals globals)
        {
            return BindOperand(exp, SymbolNames.LoopIndex);
        }

        public Flowable ClassifyCompound(Environment env, Globals globals)
        {
            ((Sexp)env.defineVariable(SymbolNames.CurrentMethod, env.lookupVariable(SymbolNames.CInterfaceInfoGetMethod).apply(env.lookupVariable(SymbolNames.Methods).crossCons(env.lookupVariable(SymbolNames.LoopIndex).crossCons((Flowable)Compound.nil)), null, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolNames.MethodType, ApplyToVariable(env, globals, SymbolNames.CMethodInfoGetInvokeKind, SymbolNames.CurrentMethod))).forceAllSolutions();
            // The same sequence as ClassifyAndRun, reading from Methods and storing the entry as
            // CurrentMethod.
            return ProcessByInvokeKind(env, globals, SymbolNames.CurrentMethod);
        }

        public Flowable BindFourthOperandFrame(Compound exp, Environment env, Globals globals)
        {
            return BindOperand(exp, SymbolNames.LoopIndex);
        }

        public Flowable SolveGoal(Environment env, Globals globals)
        {
            // Fetches the variable at LoopIndex from Vars and passes it, as the only argument, to
            // ProcessDim, whose result becomes the closure's result.
            Flowable variable = env.lookupVariable(SymbolNames.CVarDefsInfoGetVar).apply(env.lookupVariable(SymbolNames.Vars).crossCons(env.lookupVariable(SymbolNames.LoopIndex).crossCons((Flowable)Compound.nil)), null, globals);
            return env.lookupVariable(SymbolNames.ProcessDim).apply(variable.crossCons((Flowable)Compound.nil), null, globals);
        }
	}
}
