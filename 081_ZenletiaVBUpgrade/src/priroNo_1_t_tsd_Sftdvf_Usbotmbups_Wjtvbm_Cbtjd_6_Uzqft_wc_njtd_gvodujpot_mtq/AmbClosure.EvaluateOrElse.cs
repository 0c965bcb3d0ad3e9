/*
 * Evaluates branch conditions and builds one upgrade stub member by reading and writing variables
 * in a shared Environment. The three condition helpers reject a symbolic argument with
 * UnknownErrorException and pass any other non-FALSE value through. Only EvaluateOrElse does
 * further work when the argument is FALSE. InstallDefinitions runs a fixed chain of steps and
 * forces each one with forceAllSolutions before the next, so later steps see the bindings that
 * earlier ones define or reset. It ends by returning an expression that calls the generated stub.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_njtd_gvodujpot_mtq {
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.exceptions;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.utils;
    using System;

    public partial class AmbClosure : ClosureAtom {
        
        /// <summary>
        /// Works as an or-else step: a non-FALSE constant is the result as it is, while FALSE
        /// passes the value of ActiveXWithSet through flatmap to a GenericInternalFunction built
        /// from this closure, 50, env and globals.
        /// </summary>
        public Flowable EvaluateOrElse(Sexp arg, Environment env, Globals globals) {
            // A symbolic argument has no constant truth value, so no branch can be chosen and
            // evaluation stops with an exception.
            if ((arg.symbolicP())) {
                throw new UnknownErrorException("Condition not reducible to constant");
            }
            // Only Globals.FALSE selects the fallback; every other constant counts as true.
            if ((arg == Globals.FALSE)) {
                return env.lookupVariable(SymbolAtoms.ActiveXWithSet).flatmap(new GenericInternalFunction(this, 50, new object[] { env, globals }));
            }
            else {
                return arg;
            }
        }
        
        /// <summary>
        /// For every non-symbolic input the result matches arg, because the FALSE branch returns
        /// the very value arg was just compared with; the symbolic check is the only other effect.
        /// </summary>
        public Flowable ReduceOrBranch(Sexp arg, Environment env, Globals globals) {
            if ((arg.symbolicP())) {
                throw new UnknownErrorException("Condition not reducible to constant");
            }
            if ((arg == Globals.FALSE)) {
                return Globals.FALSE;
            }
            else {
                return arg;
            }
        }
        
        /// <summary>
        /// Behaves the same as ReduceOrBranch.
        /// </summary>
        public Flowable ReduceAndBranch(Sexp arg, Environment env, Globals globals) {
            if ((arg.symbolicP())) {
                throw new UnknownErrorException("Condition not reducible to constant");
            }
            if ((arg == Globals.FALSE)) {
                return Globals.FALSE;
            }
            else {
                return arg;
            }
        }
        
        /// <summary>
        /// Builds one stub member from variables already bound in env. IsAEnum is redefined as the
        /// old IsAEnum applied to the type that CompleteNameToTypeDot and SymbolTable give for
        /// ClassNameDots. IsAConst becomes IsConst of Expr. Both flags later feed the stub
        /// generator and the choice of returned call.
        /// </summary>
        public Flowable InstallDefinitions(Environment env, Globals globals) {
            ((Sexp)env.defineVariable(SymbolAtoms.IsAEnum, env.lookupVariable(SymbolAtoms.IsAEnum).apply(MUtils.the_sexecuting(SymbolAtoms.CompleteNameToTypeDot, env.lookupVariable(SymbolAtoms.SymbolTable)).apply(env.lookupVariable(SymbolAtoms.ClassNameDots).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolAtoms.IsAConst, env.lookupVariable(SymbolAtoms.IsConst).apply(env.lookupVariable(SymbolAtoms.Expr).crossCons(Compound.nil), null, globals))).forceAllSolutions();
            // StubName is replaced by its StubCheckInternalNames form before the stub generator
            // and the returned call read it, so both use the same name.
            env.setVariable(SymbolAtoms.StubName, env.lookupVariable(SymbolAtoms.StubCheckInternalNames).apply(env.lookupVariable(SymbolAtoms.StubName).crossCons(Compound.nil), null, globals)).forceAllSolutions();
            // Reads TheInstance before the user-control rewrite near the end of the method.
            env.lookupVariable(SymbolAtoms.UpdateClassNameInfo).apply(env.lookupVariable(SymbolAtoms.StubChangeActiveXToIntrinsicInheritanceType).apply(env.lookupVariable(SymbolAtoms.TheInstance).crossCons(env.lookupVariable(SymbolAtoms.ClassNameDots).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolAtoms.EnumTypeName, env.lookupVariable(SymbolAtoms.StringAppend).apply(env.lookupVariable(SymbolAtoms.ResultingClassName).crossCons((UpgradeConstants.EnumName).crossCons(Compound.nil)), null, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolAtoms.FullEnumTypeName, env.lookupVariable(SymbolAtoms.EnumTypeName))).forceAllSolutions();
            (((env.lookupVariable(SymbolAtoms.IsGlobalInterfacesEnabled).getHead() == Globals.FALSE) ? Globals.TRUE : env.setVariable(SymbolAtoms.FullEnumTypeName, env.lookupVariable(SymbolAtoms.StringAppend).apply(env.lookupVariable(SymbolAtoms.GlobalInterfacesGetNamespace).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolAtoms.StubGetUpgradeStubsName).apply(Compound.nil, null, globals).crossCons((UpgradeConstants.DotSeparator).crossCons(env.lookupVariable(SymbolAtoms.EnumTypeName).crossCons(Compound.nil)))), null, globals)))).forceAllSolutions();
            // By this point EnumTypeName is ResultingClassName with UpgradeConstants.EnumName
            // appended. FullEnumTypeName equals it unless IsGlobalInterfacesEnabled is non-FALSE;
            // in that case it joins the global-interfaces namespace, the upgrade-stubs name,
            // DotSeparator and EnumTypeName.
            DefineVariablesPair(env, globals).forceAllSolutions();
            // Picks ReturnValue in this order. A non-null ReturnValue is kept. A StubType equal to
            // PercentVoid() gives nil. CallReturnsEnum gives StubType cast from ZeroInteger. A
            // null EnumMemberValue gives a DefaultKeyword call on StubType when GenerateCSharp is
            // set, else ResArrow of OriginalType's default. HasFailedSolution without
            // EvaluateSexecute gives that same call or PercentNothing(). Otherwise
            // EvaluateCondition decides. For example, a null ReturnValue with a void StubType
            // gives nil even when CallReturnsEnum is set. CompoundSlot14 is created on first use
            // and reused.
            env.setVariable(SymbolAtoms.ReturnValue, ((((env.lookupVariable(SymbolAtoms.NullQ).apply(env.lookupVariable(SymbolAtoms.ReturnValue).crossCons(Compound.nil), null, globals).getHead() != Globals.FALSE) ? Globals.FALSE : Globals.TRUE).getHead() != Globals.FALSE) ? env.lookupVariable(SymbolAtoms.ReturnValue) : ((env.lookupVariable(SymbolAtoms.EqualQ).apply(env.lookupVariable(SymbolAtoms.StubType).crossCons(env.lookupVariable(SymbolAtoms.PercentVoid).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals).getHead() != Globals.FALSE) ? Compound.nil : ((env.lookupVariable(SymbolAtoms.CallReturnsEnum).getHead() != Globals.FALSE) ? env.lookupVariable(SymbolAtoms.PercentCast).apply(env.lookupVariable(SymbolAtoms.StubType).crossCons((UpgradeConstants.ZeroInteger).crossCons(Compound.nil)), null, globals) : ((env.lookupVariable(SymbolAtoms.NullQ).apply(env.lookupVariable(SymbolAtoms.EnumMemberValue).crossCons(Compound.nil), null, globals).getHead() != Globals.FALSE) ? ((env.lookupVariable(SymbolAtoms.GenerateCSharp).getHead() != Globals.FALSE) ? env.lookupVariable(SymbolAtoms.PercentCall).apply(env.lookupVariable(SymbolAtoms.PercentId).apply((UpgradeConstants.CompoundSlot14 != null) ? UpgradeConstants.CompoundSlot14 : (UpgradeConstants.CompoundSlot14 = new Compound((UpgradeConstants.DefaultKeyword), Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolAtoms.PercentParam).apply(env.lookupVariable(SymbolAtoms.StubType).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals) : env.lookupVariable(SymbolAtoms.ResArrow).apply(env.lookupVariable(SymbolAtoms.GetDefaultValue).apply(env.lookupVariable(SymbolAtoms.OriginalType).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals)) : ((((HasFailedSolution(env, globals).getHead() != Globals.FALSE) ? ((EvaluateSexecute(env, globals).getHead() != Globals.FALSE) ? Globals.FALSE : Globals.TRUE) : Globals.FALSE).getHead() != Globals.FALSE) ? ((env.lookupVariable(SymbolAtoms.GenerateCSharp).getHead() != Globals.FALSE) ? env.lookupVariable(SymbolAtoms.PercentCall).apply(env.lookupVariable(SymbolAtoms.PercentId).apply((UpgradeConstants.CompoundSlot14 != null) ? UpgradeConstants.CompoundSlot14 : (UpgradeConstants.CompoundSlot14 = new Compound((UpgradeConstants.DefaultKeyword), Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolAtoms.PercentParam).apply(env.lookupVariable(SymbolAtoms.StubType).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals) : env.lookupVariable(SymbolAtoms.PercentNothing).apply(Compound.nil, null, globals)) : ((Globals.TRUE.getHead() == Globals.FALSE) ? Globals.FALSE : EvaluateCondition(env, globals)))))))).forceAllSolutions();
            // Afterwards a non-FALSE HasAnySolution overrides ReturnValue with PercentId of the
            // cached CompoundSlot13. GenerateStubMethodBody is then bound to a new AmbClosure over
            // env. StubMethod is its result for eleven arguments, StubName first and IsAConst
            // last.
            InstallPrimitiveBindings(env, globals).forceAllSolutions();
            (((HasAnySolution(env, globals).getHead() != Globals.FALSE) ? env.setVariable(SymbolAtoms.ReturnValue, env.lookupVariable(SymbolAtoms.PercentId).apply((UpgradeConstants.CompoundSlot13 != null) ? UpgradeConstants.CompoundSlot13 : (UpgradeConstants.CompoundSlot13 = new Compound((UpgradeConstants.EmptyStringText), Compound.nil)), null, globals)) : Globals.TRUE)).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolAtoms.GenerateStubMethodBody, new AmbClosure(2, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolAtoms.StubMethod, env.lookupVariable(SymbolAtoms.GenerateStubMethodBody).apply(env.lookupVariable(SymbolAtoms.StubName).crossCons(env.lookupVariable(SymbolAtoms.StubType).crossCons(env.lookupVariable(SymbolAtoms.NotSupportedClassMap).crossCons(env.lookupVariable(SymbolAtoms.IsExplicitCallEvent).crossCons(env.lookupVariable(SymbolAtoms.NotUseInstance).crossCons(env.lookupVariable(SymbolAtoms.IsGlobalInst).crossCons(env.lookupVariable(SymbolAtoms.ClassNameDots).crossCons(env.lookupVariable(SymbolAtoms.StubArgsList).crossCons(env.lookupVariable(SymbolAtoms.ReturnValue).crossCons(env.lookupVariable(SymbolAtoms.IsAEnum).crossCons(env.lookupVariable(SymbolAtoms.IsAConst).crossCons(Compound.nil))))))))))), null, globals))).forceAllSolutions();
            // The generated member is rewritten into expression-bodied form before it is added, so
            // the class receives the converted version.
            env.setVariable(SymbolAtoms.StubMethod, env.lookupVariable(SymbolAtoms.ConvertToExpressionBodiedMember).apply(env.lookupVariable(SymbolAtoms.StubMethod).crossCons(Compound.nil), null, globals)).forceAllSolutions();
            // Adds the stub, with its names checked again, to ResultingClassName in
            // StubMigrationStubClasses. AnalyzeLambda then runs only when ClassNameDots equals
            // VbControlTypeName. An enum member is added only when EnumMemberValue is not null.
            // TheInstance is rewritten for user controls only after the stub is built, so the
            // rewrite affects just the returned call.
            env.lookupVariable(SymbolAtoms.StubAddMemberInClass).apply(env.lookupVariable(SymbolAtoms.ResultingClassName).crossCons(env.lookupVariable(SymbolAtoms.StubCheckInternalNames).apply(env.lookupVariable(SymbolAtoms.StubMethod).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolAtoms.StubMigrationStubClasses).crossCons(Compound.nil))), null, globals).forceAllSolutions();
            (((env.lookupVariable(SymbolAtoms.EqualQ).apply(env.lookupVariable(SymbolAtoms.ClassNameDots).crossCons((UpgradeConstants.VbControlTypeName).crossCons(Compound.nil)), null, globals).getHead() == Globals.FALSE) ? Globals.TRUE : AnalyzeLambda(env, globals))).forceAllSolutions();
            (((((env.lookupVariable(SymbolAtoms.NullQ).apply(env.lookupVariable(SymbolAtoms.EnumMemberValue).crossCons(Compound.nil), null, globals).getHead() != Globals.FALSE) ? Globals.FALSE : Globals.TRUE).getHead() == Globals.FALSE) ? Globals.TRUE : env.lookupVariable(SymbolAtoms.StubAddMemberInEnum).apply(env.lookupVariable(SymbolAtoms.EnumTypeName).crossCons(env.lookupVariable(SymbolAtoms.PercentEquals).apply(env.lookupVariable(SymbolAtoms.StubCheckInternalNames).apply(env.lookupVariable(SymbolAtoms.PercentId).apply(env.lookupVariable(SymbolAtoms.MemberName).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolAtoms.EnumMemberValue).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolAtoms.StubMigrationStubEnums).crossCons(Compound.nil))), null, globals))).forceAllSolutions();
            (((env.lookupVariable(SymbolAtoms.IsMigratingUserControl).getHead() == Globals.FALSE) ? Globals.TRUE : env.setVariable(SymbolAtoms.TheInstance, env.lookupVariable(SymbolAtoms.UserCtrlChangeToThis).apply(env.lookupVariable(SymbolAtoms.TheInstance).crossCons(Compound.nil), null, globals)))).forceAllSolutions();
            // A non-FALSE NotSupportedClassMap with IsAEnum, IsAConst and IsGlobalInst all FALSE
            // calls StubName on ToRes of TheInstance. Otherwise, when both NotUseInstance and
            // UpgradingOptionalArgument hold, the result is EnumMemberValue, or NegativeOneInteger
            // if that is null. Otherwise a FALSE result from function 49 on NotUseInstance leads
            // to AnalyzeDefinition. In every other case StubName is called on the upgrade-stubs
            // name joined to ResultingClassName.
            return ((((env.lookupVariable(SymbolAtoms.NotSupportedClassMap).getHead() != Globals.FALSE) ? ((((env.lookupVariable(SymbolAtoms.IsAEnum).getHead() != Globals.FALSE) ? Globals.FALSE : Globals.TRUE).getHead() != Globals.FALSE) ? ((((env.lookupVariable(SymbolAtoms.IsAConst).getHead() != Globals.FALSE) ? Globals.FALSE : Globals.TRUE).getHead() != Globals.FALSE) ? ((env.lookupVariable(SymbolAtoms.IsGlobalInst).getHead() != Globals.FALSE) ? Globals.FALSE : Globals.TRUE) : Globals.FALSE) : Globals.FALSE) : Globals.FALSE).getHead() != Globals.FALSE) ? env.lookupVariable(SymbolAtoms.ColonFuncall).apply(env.lookupVariable(SymbolAtoms.ColonDot).apply(env.lookupVariable(SymbolAtoms.ToRes).apply(env.lookupVariable(SymbolAtoms.TheInstance).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolAtoms.ColonId).apply(env.lookupVariable(SymbolAtoms.StubName).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolAtoms.ParamsList).crossAppend(Compound.nil)), null, globals) : ((((env.lookupVariable(SymbolAtoms.NotUseInstance).getHead() == Globals.FALSE) ? Globals.FALSE : env.lookupVariable(SymbolAtoms.UpgradingOptionalArgument)).getHead() != Globals.FALSE) ? ((env.lookupVariable(SymbolAtoms.NullQ).apply(env.lookupVariable(SymbolAtoms.EnumMemberValue).crossCons(Compound.nil), null, globals).getHead() == Globals.FALSE) ? env.lookupVariable(SymbolAtoms.EnumMemberValue) : UpgradeConstants.NegativeOneInteger) : ((env.lookupVariable(SymbolAtoms.NotUseInstance).flatmap(new GenericInternalFunction(this, 49, new object[] { env, globals })).getHead() == Globals.FALSE) ? ((Globals.TRUE.getHead() == Globals.FALSE) ? Globals.FALSE : AnalyzeDefinition(env, globals)) : env.lookupVariable(SymbolAtoms.ColonFuncall).apply(env.lookupVariable(SymbolAtoms.ColonDot).apply(env.lookupVariable(SymbolAtoms.ColonId).apply(env.lookupVariable(SymbolAtoms.StringAppend).apply(env.lookupVariable(SymbolAtoms.StubGetUpgradeStubsName).apply(Compound.nil, null, globals).crossCons((UpgradeConstants.DotSeparator).crossCons(env.lookupVariable(SymbolAtoms.ResultingClassName).crossCons(Compound.nil))), null, globals).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolAtoms.ColonId).apply(env.lookupVariable(SymbolAtoms.StubName).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolAtoms.ParamsList).crossAppend(Compound.nil)), null, globals))));
        }
    }
}
