/*
 * Builds the declaration result for one variable by running a long, ordered series of steps
 * against the environment env. Each step looks up a symbol in env, applies it to an argument list
 * and forces the result. The steps read flags such as ProcessingSubBody, ProcessingTypeDecl,
 * IsWithEvents and GenerateCsharp. They also write shared variables (RenamedName, NewPart,
 * SpecMod, ModifiedType, InitValue, DisposableObjsCollection) that later steps read, so moving a
 * statement can change what later steps see. StartVariable and EndEntity on ReportManager bracket
 * the work. The caller receives whatever ResultSymbol holds at the end.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser;
using VbLiteralAtoms = Zenletia.VBUpgrade.Declarations.VbLiteralAtoms;
using IMCode = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom;
using ISexecutor = Zenletia.Kablok.Runtime.evaluator.streams.Flowable;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_efdmbsbujpot2_mtq {
    [System.Serializable]
    public partial class ClauseClosure: ClosureAtom {
        /// <summary>
        /// Each statement builds an expression and calls forceAllSolutions on it, so its effects
        /// happen before the next statement starts. In the tests, x.getHead() == Globals.FALSE ? a
        /// : b reads as "if x is false then a, else b". Nested, that pattern acts as a
        /// short-circuit and, while x.getHead() != FALSE ? FALSE : TRUE is a logical not. Argument
        /// lists are crossCons chains ending in Compound.nil, so f(a, b) appears as
        /// f.apply(a.crossCons(b.crossCons(nil))). The first step calls Init() only when
        /// IsNull(OriginalType) is not FALSE. The second calls SetRenamesLocalVar(VarName,
        /// RenamesToName()) on SymbolTableMap only when IsRenamed() and ProcessingSubBody are both
        /// non-FALSE.
        /// </summary>
        public Flowable Execute(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            (((Flowable)env.lookupVariable(((IMCode)( UpgradeSymbols.IsNull))).apply(env.lookupVariable(((IMCode)( UpgradeSymbols.OriginalType))).crossCons(((Flowable)Compound.nil)), 
                null, globals)).getHead() == ((object)Globals.FALSE)? ((Flowable)Compound.nil): ((Flowable)env.lookupVariable(((IMCode)( UpgradeSymbols.Init))).apply(((Compound)Compound.nil), 
                    null, globals))).forceAllSolutions();
            ((((Flowable)env.lookupVariable(((IMCode)( UpgradeSymbols.IsRenamed))).apply(((Compound)Compound.nil), null, globals)).getHead() == ((object)Globals.FALSE)? ((Flowable)Globals.FALSE): ((Flowable)env.lookupVariable(((IMCode)( UpgradeSymbols.ProcessingSubBody))))).getHead()
                    == ((object)Globals.FALSE)? ((Flowable)Globals.TRUE): ((Flowable)MUtils.the_sexecuting(( UpgradeSymbols.SetRenamesLocalVar), 
                (env.lookupVariable(((IMCode)( UpgradeSymbols.SymbolTableMap))) as ISexecutor))).apply(env.lookupVariable(((IMCode)( UpgradeSymbols.VarName))).crossCons(env.lookupVariable(((IMCode)( UpgradeSymbols.RenamesToName))).apply(((Compound)Compound.nil), 
                            null, globals).crossCons(((Flowable)Compound.nil))), null, globals)).forceAllSolutions();
            // Opens the report entry for VarName on ReportManager. EndEntity on the same
            // ReportManager is called just before the return, so these two calls bracket every
            // later step of this method. The statement after this one calls
            // ActivateFreeComObjRules(VarName) only when IsFeatureOn(SwFeatureFreeComObjects) on
            // SwitchableFeatureManager returns non-FALSE and
            // ChecksIfActivexNotStructNorEnum(OriginalType) does too. When the feature test gives
            // FALSE, the type check is never evaluated.
            MUtils.the_sexecuting(( UpgradeSymbols.StartVariable), (env.lookupVariable(((IMCode)( UpgradeSymbols.ReportManager))) as ISexecutor)).apply(((Sexp)
                env.lookupVariable(((IMCode)( UpgradeSymbols.VarName))).crossCons(((Flowable)Compound.nil))), null, globals).forceAllSolutions();
            ((((Flowable)MUtils.the_sexecuting(( UpgradeSymbols.IsFeatureOn), (env.lookupVariable(((IMCode)( UpgradeSymbols.SwitchableFeatureManager))) as ISexecutor))).apply(env.lookupVariable(((IMCode)( UpgradeSymbols.SwFeatureFreeComObjects))).crossCons(((Flowable)Compound.nil)), 
                            null, globals).getHead() == ((object)Globals.FALSE)? ((Flowable)Globals.FALSE): ((Flowable)env.lookupVariable(((IMCode)( UpgradeSymbols.ChecksIfActivexNotStructNorEnum))).apply(env.lookupVariable(((IMCode)( UpgradeSymbols.OriginalType))).crossCons(((Flowable)Compound.nil)), 
                        null, globals))).getHead() == ((object)Globals.FALSE)? ((Flowable)Globals.TRUE): ((Flowable)env.lookupVariable(((IMCode)( UpgradeSymbols.ActivateFreeComObjRules))).apply(env.lookupVariable(((IMCode)( UpgradeSymbols.VarName))).crossCons(((Flowable)Compound.nil)), 
                    null, globals))).forceAllSolutions();
            // ProcessVariable runs after the renaming and free-COM steps and before RenamedName is
            // defined. The statement after it logs LogmFixedSizeArraysOnComObjects together with
            // VarName through LogEwi. That happens only when IsComReference(OriginalType) is
            // non-FALSE and EvaluateDisjunction also returns non-FALSE. EvaluateDisjunction is not
            // called at all when the first test gives FALSE, so its effects occur only in that
            // case.
            ProcessVariable(env, globals).forceAllSolutions();
            (((Flowable)env.lookupVariable(((IMCode)( UpgradeSymbols.IsComReference))).apply(env.lookupVariable(((IMCode)( UpgradeSymbols.OriginalType))).crossCons(((Flowable)Compound.nil)), 
                null, globals)).getHead() == ((object)Globals.FALSE)? ((Flowable)Globals.TRUE): (((Flowable)EvaluateDisjunction(env, globals)).getHead() == ((object)Globals.FALSE)? ((Flowable)Globals.TRUE): ((Flowable)env.lookupVariable(((IMCode)( UpgradeSymbols.LogEwi))).apply(env.lookupVariable(((IMCode)( UpgradeSymbols.LogmFixedSizeArraysOnComObjects))).crossCons(env.lookupVariable(((IMCode)( UpgradeSymbols.VarName))).crossCons(((Flowable)Compound.nil))), 
                        null, globals)))).forceAllSolutions();
            // After EvaluateFalseBranch, OriginalType is sent ChangeToInterface with the
            // one-element list (TRUE) when EvaluateMembership is true and IsWithEvents is false.
            // That list is built on first use and then reused from VbLiteralAtoms.NullCompound11.
            // ExecuteAssignment runs only outside a sub body and a type declaration, and only when
            // IsEmptySegment(IsRenames) holds. RenamedName is then defined. ExecuteAlternative
            // supplies it when all four hold: GetModule(IdMarker(VarName)) is a string, GetHash on
            // that module joined with DotAtom and VarName against TypeDeclInfo is not null,
            // ProcessingSubBody is false and ProcessingTypeDecl is false. Otherwise
            // RenameIfNecessary on RenamingTable supplies it from (IdMarker(RenamesToName()),
            // TRUE).
            EvaluateFalseBranch(env, globals).forceAllSolutions();
            ((((Flowable)EvaluateMembership(env, globals)).getHead() == ((object)Globals.FALSE)? ((Flowable)Globals.FALSE): ((((Flowable)env.lookupVariable(((IMCode)( UpgradeSymbols.IsWithEvents)))).getHead() != ((object)Globals.FALSE)? ((Flowable)Globals.FALSE): ((Flowable)Globals.TRUE)))).getHead() == ((object)Globals.FALSE)? ((Flowable)Globals.TRUE): 
                ((Flowable)MUtils.the_sexecuting(( UpgradeSymbols.ChangeToInterface), (env.lookupVariable(((IMCode)( UpgradeSymbols.OriginalType))) as ISexecutor))).apply((VbLiteralAtoms.NullCompound11 ?? (VbLiteralAtoms.NullCompound11 = new Compound(((Sexp)Globals.TRUE), ((Compound)Compound.nil))))
                    , null, globals)).forceAllSolutions();
            (((((Flowable)env.lookupVariable(((IMCode)( UpgradeSymbols.ProcessingSubBody)))).getHead() != ((object)Globals.FALSE)? ((Flowable)Globals.FALSE): ((Flowable)Globals.TRUE)).getHead() == ((object)Globals.FALSE)? ((Flowable)Globals.FALSE): 
                (((Flowable)env.lookupVariable(((IMCode)( UpgradeSymbols.IsEmptySegment))).apply(env.lookupVariable(((IMCode)( UpgradeSymbols.IsRenames))).crossCons(((Flowable)Compound.nil)), 
                        null, globals)).getHead() == ((object)Globals.FALSE)? ((Flowable)Globals.FALSE): (((Flowable)env.lookupVariable(((IMCode)( UpgradeSymbols.ProcessingTypeDecl)))).getHead() != ((object)Globals.FALSE)? ((Flowable)Globals.FALSE): ((Flowable)Globals.TRUE)))).getHead() == 
                ((object)Globals.FALSE)? ((Flowable)Globals.TRUE): ((Flowable)ExecuteAssignment(env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(( UpgradeSymbols.RenamedName), (((Flowable)env.lookupVariable(((IMCode)( UpgradeSymbols.IsString))).apply(((Flowable)MUtils.the_sexecuting(( UpgradeSymbols.GetModule), 
                        (env.lookupVariable(((IMCode)( UpgradeSymbols.SymbolTableMap))) as ISexecutor))).apply(env.lookupVariable(((IMCode)( UpgradeSymbols.IdMarker))).apply(env.lookupVariable(((IMCode)( UpgradeSymbols.VarName))).crossCons(((Flowable)Compound.nil)), 
                                    null, globals).crossCons(((Flowable)Compound.nil)), null, globals).crossCons(((Flowable)Compound.nil)), null, globals)).getHead() == ((object)Globals.FALSE)? ((Flowable)Globals.FALSE): 
                    ((((Flowable)env.lookupVariable(((IMCode)( UpgradeSymbols.IsNull))).apply(env.lookupVariable(((IMCode)( UpgradeSymbols.GetHash))).apply(env.lookupVariable(((IMCode)( UpgradeSymbols.StringAppend))).apply(((Flowable)MUtils.the_sexecuting(( UpgradeSymbols.GetModule), 
                                        (env.lookupVariable(((IMCode)( UpgradeSymbols.SymbolTableMap))) as ISexecutor))).apply(env.lookupVariable(((IMCode)( UpgradeSymbols.IdMarker))).apply(env.lookupVariable(((IMCode)( UpgradeSymbols.VarName))).crossCons(((Flowable)Compound.nil)), 
                                                null, globals).crossCons(((Flowable)Compound.nil)), null, globals).crossCons(((Sexp)VbLiteralAtoms.DotAtom).crossCons(env.lookupVariable(((IMCode)( UpgradeSymbols.VarName))).crossCons(((Flowable)Compound.nil)))), 
                                null, globals).crossCons(env.lookupVariable(((IMCode)( UpgradeSymbols.TypeDeclInfo))).crossCons(((Flowable)Compound.nil))), null, globals).crossCons(((Flowable)Compound.nil)), 
                            null, globals)).getHead() != ((object)Globals.FALSE)? ((Flowable)Globals.FALSE): ((Flowable)Globals.TRUE)).getHead() == ((object)Globals.FALSE)? ((Flowable)Globals.FALSE): 
                        ((((Flowable)env.lookupVariable(((IMCode)( UpgradeSymbols.ProcessingSubBody)))).getHead() != ((object)Globals.FALSE)? ((Flowable)Globals.FALSE): ((Flowable)Globals.TRUE)).getHead() == ((object)Globals.FALSE)? ((Flowable)Globals.FALSE): 
                            (((Flowable)env.lookupVariable(((IMCode)( UpgradeSymbols.ProcessingTypeDecl)))).getHead() != ((object)Globals.FALSE)? ((Flowable)Globals.FALSE): ((Flowable)Globals.TRUE))))).getHead()
                    == ((object)Globals.FALSE)? (((Sexp)Globals.TRUE).getHead() == ((object)Globals.FALSE)? ((Flowable)Globals.FALSE): ((Flowable)
                                MUtils.the_sexecuting(( UpgradeSymbols.RenameIfNecessary), 
                            (env.lookupVariable(((IMCode)( UpgradeSymbols.RenamingTable))) as ISexecutor))).apply(env.lookupVariable(((IMCode)( UpgradeSymbols.IdMarker))).apply(env.lookupVariable(((IMCode)( 
                                        UpgradeSymbols.RenamesToName))).apply(((Compound)Compound.nil), null, globals).crossCons(((Flowable)Compound.nil)), null, globals).crossCons(
                                ((Sexp)Globals.TRUE).crossCons(((Flowable)Compound.nil))), null, globals)): ((Flowable)ExecuteAlternative(env, globals)))).forceAllSolutions();
            (((Flowable)env.lookupVariable(((IMCode)( UpgradeSymbols.ProcessingTypeDecl)))).getHead() == ((object)Globals.FALSE)? ((Flowable)Globals.TRUE): ((Flowable)env.setVariable(( UpgradeSymbols.RenamedName), ((Flowable)MUtils.the_sexecuting(( UpgradeSymbols.GetRenamedName), 
                                        (env.lookupVariable(((IMCode)( 
                                                        UpgradeSymbols.RenamingTable))) as ISexecutor))).apply(env.lookupVariable(((IMCode)( UpgradeSymbols.StringAppend))).apply(env.lookupVariable(((IMCode)( UpgradeSymbols.CurrentModuleName))).crossCons(((Sexp)VbLiteralAtoms.DotAtom).crossCons(env.lookupVariable(((IMCode)( UpgradeSymbols.ProcessingTypeDeclName))).crossCons(((Sexp)VbLiteralAtoms.DotAtom).crossCons(env.lookupVariable(((IMCode)( UpgradeSymbols.VarName))).crossCons(((Flowable)Compound.nil)))))), 
                                    null, globals).crossCons(env.lookupVariable(((IMCode)( UpgradeSymbols.RenamedName))).crossCons(((Flowable)MUtils.the_sexecuting(( UpgradeSymbols.FieldKeyword), (env.lookupVariable(((IMCode)( 
                                                            UpgradeSymbols.RenamingTable))) as ISexecutor))).crossCons(((Flowable)Compound.nil)))), null, globals)))).forceAllSolutions();
            (env.setVariable(( UpgradeSymbols.RenamedName), ((((Flowable)env.lookupVariable(((IMCode)( UpgradeSymbols.GenerateCsharp)))).getHead() != ((object)Globals.FALSE)? ((Flowable)Globals.FALSE): ((Flowable)Globals.TRUE)).getHead() ==
                    ((object)Globals.FALSE)? ((Flowable)Globals.FALSE): (((Flowable)env.lookupVariable(((IMCode)( UpgradeSymbols.IsWithEvents)))).getHead() == ((object)Globals.FALSE)? ((Flowable)Globals.FALSE): 
                        (((Flowable)env.lookupVariable(((IMCode)( UpgradeSymbols.IsDeclCannotHaveWithEvents))).apply(env.lookupVariable(((IMCode)( UpgradeSymbols.IsTypeQuery))).crossCons(((Flowable)Compound.nil)), 
                                        null, globals)).getHead() != ((object)Globals.FALSE)? ((Flowable)Globals.FALSE): ((Flowable)Globals.TRUE)))).getHead() == ((object)Globals.FALSE)? ((Flowable)
                    env.lookupVariable(((IMCode)( UpgradeSymbols.RenamedName)))): 
                ((Flowable)env.lookupVariable(((IMCode)( UpgradeSymbols.WithEventsKeyword))).apply(env.lookupVariable(((IMCode)( UpgradeSymbols.RenamedName))).crossCons(((Flowable)Compound.nil)), 
                    null, globals)))).forceAllSolutions();
            ((Sexp)env.defineVariable(( UpgradeSymbols.NewPart), ApplyAfterBinding(env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(( UpgradeSymbols.SpecMod), (((Flowable)env.lookupVariable(((IMCode)( UpgradeSymbols.ProcessingTypeDecl)))).getHead() == ((object)Globals.FALSE)? ((Flowable)Globals.FALSE): 
                (((Flowable)env.lookupVariable(((IMCode)( UpgradeSymbols.ProcessingTypeDeclInitialization)))).getHead() != ((object)Globals.FALSE)? ((Flowable)Globals.FALSE): ((Flowable)Globals.TRUE))).getHead() == ((object)Globals.FALSE)? ((Flowable)Compound.nil): ((Flowable)ComputeSpecModifiers(env, globals)))).forceAllSolutions();
            ((((Flowable)env.lookupVariable(((IMCode)( UpgradeSymbols.IsEmptySegment))).apply(env.lookupVariable(((IMCode)( UpgradeSymbols.IsTypeQuery))).crossCons(((Flowable)Compound.nil)), null, globals)).getHead()
                    != ((object)Globals.FALSE)? ((Flowable)Globals.FALSE): ((Flowable)Globals.TRUE)).getHead() == ((object)Globals.FALSE)? ((Flowable)Globals.TRUE): 
                ((((Flowable)MUtils.the_sexecuting(( UpgradeSymbols.IsUnknownType), (env.lookupVariable(((IMCode)( UpgradeSymbols.SymbolTableMap))) as ISexecutor)).apply(env.lookupVariable(((IMCode)( 
                        UpgradeSymbols.SegmentFirst))).apply(env.lookupVariable(((IMCode)( UpgradeSymbols.IsTypeQuery))).crossCons(((Flowable)Compound.nil)), 
                null, globals).crossCons(((Flowable)Compound.nil)), null, globals)).getHead() == ((object)Globals.FALSE)? ((Flowable)Globals.FALSE): 
                    ((((Flowable)EvaluateTypeCondition(env, globals)).getHead() == ((object)Globals.FALSE)? ((Flowable)Globals.FALSE): (((Flowable)env.lookupVariable(((IMCode)( 
                            UpgradeSymbols.IsMigratingWebClass)))).getHead() == ((object)Globals.FALSE)? ((Flowable)Globals.FALSE): ((Flowable)env.lookupVariable(((IMCode)( UpgradeSymbols.IsEqual))).apply(env.lookupVariable(((IMCode)( UpgradeSymbols.CurrentModuleName))).crossCons(((Flowable)MUtils.the_sexecuting(( UpgradeSymbols.GetStr), (env.lookupVariable(((IMCode)( 
                                            UpgradeSymbols.OriginalType))) as ISexecutor))).apply(((Compound)Compound.nil), null, globals).crossCons(((Flowable)Compound.nil))), null, globals)))).getHead() != ((object)Globals.FALSE)? ((Flowable)Globals.FALSE): ((Flowable)Globals.TRUE))).getHead()
                    == ((object)Globals.FALSE)? ((Flowable)Compound.nil): ((Flowable)HandleUnknownType(env, globals)))).forceAllSolutions();
            (((Flowable)env.lookupVariable(((IMCode)( UpgradeSymbols.IsDisposableObj))).apply(env.lookupVariable(((IMCode)( UpgradeSymbols.OriginalType))).crossCons(((Flowable)Compound.nil)), null, globals)).getHead()
                    == ((object)Globals.FALSE)? ((Flowable)Globals.TRUE): ((Flowable)env.setVariable(( UpgradeSymbols.DisposableObjsCollection), env.lookupVariable(((IMCode)( 
                                            UpgradeSymbols.AppendSegment))).apply(env.lookupVariable(((IMCode)( UpgradeSymbols.DisposableObjsCollection))).crossCons(env.lookupVariable(((IMCode)( UpgradeSymbols.Segment))).apply(env.lookupVariable(((IMCode)( 
                                                    UpgradeSymbols.RenamedName))).crossCons(((Flowable)Compound.nil)), null, globals).crossCons(((Flowable)Compound.nil))), null, globals)))).forceAllSolutions();
            ((((Flowable)env.lookupVariable(((IMCode)( UpgradeSymbols.GenerateCsharp))).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 15, new Object[] {env
                    , globals}))).getHead() == ((object)Globals.FALSE)? ((Flowable)Globals.FALSE): (((Flowable)env.lookupVariable(((IMCode)( UpgradeSymbols.IsNull))).apply(env.lookupVariable(((IMCode)( UpgradeSymbols.InitValue))).crossCons(((Flowable)Compound.nil)), 
                                null, globals)).getHead() == ((object)Globals.FALSE)? ((Flowable)Globals.FALSE): ((Flowable)env.lookupVariable(((IMCode)( UpgradeSymbols.IsEmptySegment))).apply(env.lookupVariable(((IMCode)( 
                                        UpgradeSymbols.NewPart))).crossCons(((Flowable)Compound.nil)), null, globals)))).getHead() == ((object)Globals.FALSE)? ((Flowable)Globals.TRUE): ((Flowable)env.setVariable(( UpgradeSymbols.NewPart), 
                        env.lookupVariable(((IMCode)( UpgradeSymbols.GetDefaultValue))).apply(env.lookupVariable(((IMCode)( UpgradeSymbols.OriginalType))).crossCons(((Flowable)Compound.nil)), null, globals)))).forceAllSolutions();
            ((Sexp)env.defineVariable(( UpgradeSymbols.StructForApiChanges), ((Flowable)Globals.FALSE))).forceAllSolutions();
            ((Sexp)env.defineVariable(( UpgradeSymbols.ModifiedType), ComputeModifiedType(env, globals))).forceAllSolutions();
            ((((Flowable)env.lookupVariable(((IMCode)( UpgradeSymbols.IsNull))).apply(env.lookupVariable(((IMCode)( UpgradeSymbols.InitValue))).crossCons(((Flowable)Compound.nil)), 
                        null, globals)).getHead() == ((object)Globals.FALSE)? ((Flowable)Globals.FALSE): ((((Flowable)env.lookupVariable(((IMCode)( UpgradeSymbols.ProcessingTypeDecl)))).getHead() != ((object)Globals.FALSE)? ((Flowable)Globals.FALSE): ((Flowable)Globals.TRUE)).getHead() == ((object)Globals.FALSE)? ((Flowable)Globals.FALSE): 
                    (((Flowable)env.lookupVariable(((IMCode)( UpgradeSymbols.IsStruct))).apply(env.lookupVariable(((IMCode)( UpgradeSymbols.OriginalType))).crossCons(((Flowable)Compound.nil)), null, globals)).getHead() == ((object)Globals.FALSE)? ((Flowable)Globals.FALSE): 
                        ((Flowable)env.lookupVariable(((IMCode)( UpgradeSymbols.IsFromUser))).apply(env.lookupVariable(((IMCode)( UpgradeSymbols.OriginalType))).crossCons(((Flowable)Compound.nil)), null, globals))))).getHead() == ((object)Globals.FALSE)? ((Flowable)Globals.TRUE): 
                ((Flowable)env.setVariable(( UpgradeSymbols.InitValue), env.lookupVariable(((IMCode)( UpgradeSymbols.NewMarker))).apply(env.lookupVariable(((IMCode)( 
                                            UpgradeSymbols.OriginalType))).crossCons(((Flowable)Compound.nil)), null, globals)))).forceAllSolutions();
            // Runs after the shared variables have been settled. Inside a type declaration,
            // RenamedName was replaced by GetRenamedName on RenamingTable, keyed by
            // CurrentModuleName, ProcessingTypeDeclName and VarName joined with DotAtom. It was
            // then wrapped by WithEventsKeyword when GenerateCsharp is false, IsWithEvents is true
            // and IsDeclCannotHaveWithEvents(IsTypeQuery) is false. SpecMod stays nil unless a
            // type declaration is being processed without ProcessingTypeDeclInitialization. For
            // disposable types, Segment(RenamedName) was appended to DisposableObjsCollection. A
            // null InitValue outside a type declaration became NewMarker(OriginalType) when
            // IsStruct and IsFromUser both hold. This call itself receives only VarName and
            // OriginalType.
            env.lookupVariable(((IMCode)( UpgradeSymbols.UpdateSymbolTableAdditionalVars))).apply(env.lookupVariable(((IMCode)( UpgradeSymbols.VarName))).crossCons(env.lookupVariable(((IMCode)( UpgradeSymbols.OriginalType))).crossCons(((Flowable)Compound.nil))), 
                null, globals).forceAllSolutions();
            ((Sexp)env.defineVariable(( UpgradeSymbols.ResultSymbol), ((Flowable)env.lookupVariable(((IMCode)( UpgradeSymbols.ProcessingSubBody)))).getHead() == ((object)Globals.FALSE)? 
                    (((Flowable)env.lookupVariable(((IMCode)( UpgradeSymbols.ProcessingTypeDecl)))).getHead() == ((object)Globals.FALSE)? 
                        ((Flowable)env.lookupVariable(((IMCode)( UpgradeSymbols.DefKeyword))).apply(env.lookupVariable(((IMCode)( UpgradeSymbols.RenamedName))).crossCons(env.lookupVariable(((IMCode)( 
                                    UpgradeSymbols.ToRes))).apply(env.lookupVariable(((IMCode)( UpgradeSymbols.ModifiedType))).crossCons(((Flowable)Compound.nil)), null, globals).crossCons((((Flowable)env.lookupVariable(((IMCode)( 
                                                UpgradeSymbols.IsNull))).apply(env.lookupVariable(((IMCode)( UpgradeSymbols.InitValue))).crossCons(((Flowable)Compound.nil)), null, globals)).getHead() == ((object)Globals.FALSE)? ((Flowable)env.lookupVariable(((IMCode)( 
                                                UpgradeSymbols.MigrateInitValue))).apply(env.lookupVariable(((IMCode)( UpgradeSymbols.RenamedName))).crossCons(((Flowable)Compound.nil)), null, globals)): ((Flowable)env.lookupVariable(((IMCode)( 
                                            UpgradeSymbols.NewPart))))).crossAppend(((Flowable)Compound.nil)))), null, globals)): 
                        (((Flowable)env.lookupVariable(((IMCode)( UpgradeSymbols.StructForApiChanges)))).getHead() == ((object)Globals.FALSE)? 
                            ((Flowable)env.lookupVariable(((IMCode)( UpgradeSymbols.DefKeyword))).apply(env.lookupVariable(((IMCode)( UpgradeSymbols.SpecMod))).crossAppend(env.lookupVariable(((IMCode)( 
                                            UpgradeSymbols.RenamedName))).crossCons(env.lookupVariable(((IMCode)( UpgradeSymbols.ToRes))).apply(env.lookupVariable(((IMCode)( 
                                                    UpgradeSymbols.ModifiedType))).crossCons(((Flowable)Compound.nil)), null, globals).crossCons((((Flowable)env.lookupVariable(((IMCode)( 
                                                            UpgradeSymbols.IsNull))).apply(env.lookupVariable(((IMCode)( UpgradeSymbols.InitValue))).crossCons(((Flowable)Compound.nil)), null, globals)).getHead() == ((object)Globals.FALSE)? ((Flowable)env.lookupVariable(((IMCode)( 
                                                            UpgradeSymbols.MigrateInitValue))).apply(env.lookupVariable(((IMCode)( UpgradeSymbols.RenamedName))).crossCons(((Flowable)Compound.nil)), null, globals)): ((Flowable)env.lookupVariable(((IMCode)( 
                                                        UpgradeSymbols.InitValue))))).crossAppend(((Flowable)Compound.nil))))), null, globals)): 
                            ((Flowable)env.lookupVariable(((IMCode)( UpgradeSymbols.DefKeyword))).apply(env.lookupVariable(((IMCode)( UpgradeSymbols.SpecMod))).crossAppend(env.lookupVariable(((IMCode)( 
                                            UpgradeSymbols.StringAppend))).apply(((Sexp)VbLiteralAtoms.UnderscoreAtom).crossCons(env.lookupVariable(((IMCode)( 
                                                    UpgradeSymbols.RenamedName))).crossCons(((Flowable)Compound.nil))), null, globals).crossCons(env.lookupVariable(((IMCode)( 
                                                UpgradeSymbols.ToRes))).apply(env.lookupVariable(((IMCode)( UpgradeSymbols.ModifiedType))).crossCons(((Flowable)Compound.nil)), null, globals).crossCons((((Flowable)env.lookupVariable(((IMCode)( 
                                                            UpgradeSymbols.IsNull))).apply(env.lookupVariable(((IMCode)( UpgradeSymbols.InitValue))).crossCons(((Flowable)Compound.nil)), null, globals)).getHead() == ((object)Globals.FALSE)? ((Flowable)env.lookupVariable(((IMCode)( 
                                                            UpgradeSymbols.MigrateInitValue))).apply(env.lookupVariable(((IMCode)( UpgradeSymbols.RenamedName))).crossCons(((Flowable)Compound.nil)), null, globals)): ((Flowable)env.lookupVariable(((IMCode)( 
                                                        UpgradeSymbols.InitValue))))).crossAppend(((Flowable)Compound.nil))))), null, globals)))): 
                    ((Flowable)BuildDeclarationResult(env, globals)))).forceAllSolutions();
            // ResultSymbol, defined just above, has three shapes. Inside a sub body it comes from
            // BuildDeclarationResult. Outside a sub body and a type declaration, DefKeyword gets
            // RenamedName, ToRes(ModifiedType) and an initial part. Inside a type declaration,
            // SpecMod is placed in front of those arguments. When StructForApiChanges is set, the
            // name becomes StringAppend(UnderscoreAtom, RenamedName). In every shape except the
            // sub-body one, a non-null InitValue is replaced by MigrateInitValue(RenamedName). A
            // null InitValue falls back to NewPart outside a type declaration and to InitValue
            // itself inside one. EndEntity then closes the report bracket opened by StartVariable.
            MUtils.the_sexecuting(( UpgradeSymbols.EndEntity), (env.lookupVariable(((IMCode)( UpgradeSymbols.ReportManager))) as ISexecutor)).apply(((Compound)Compound.nil), null, globals).forceAllSolutions();
            // Returns the value bound to ResultSymbol, not the result of EndEntity, so the closing
            // report call does not affect the declaration handed back.
            return ((Flowable)env.lookupVariable(((IMCode)( UpgradeSymbols.ResultSymbol))));
        }
    }
}
