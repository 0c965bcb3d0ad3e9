/*
 * Populates an evaluator Environment with a fixed set of variable bindings and then returns 1.
 * initialize first forces the preamble from BuildPreamble, then binds symbols from Symbols in a
 * fixed order. Each symbol gets one of three things: a fresh container made by applying an
 * existing binding to an empty argument list, a constant atom or flag, or a new closure object
 * built from a small index plus the shared env and globals. Every step is forced with
 * forceAllSolutions as soon as it is made, so each definition takes effect before the next line
 * runs.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_obujwf_nbqqjoht_mtq
{
	/// <summary>
	/// The class declares no instance fields; NIL is a static property. Serializing an instance
	/// therefore carries no state of its own beyond what FileBase holds.
	/// </summary>
	[System.Serializable]
	public class PreludeFile:Zenletia.Kablok.Runtime.utils.FileBase {
		/// <summary>
		/// Gives Compound.nil typed as Compound. Every apply call in this class passes it as the
		/// empty argument list, for example when MakehashEqualAtom or SegmentAtom is invoked with
		/// no arguments to make a new container.
		/// </summary>
		private static Compound NIL{
			// The cast runs on each access rather than once, so every caller sees whatever
			// Compound.nil holds at that moment.
			get{ return (Compound)Compound.nil; }
		}

		/// <summary>
		/// Requires env to already bind SegmentAtom, MakehashEqualAtom, IncludeValuesInTableAtom,
		/// MapsTableAtom and ListStarAtom. This method looks these up but never defines them, so a
		/// missing binding fails at the first lookup. Nearly every line casts the result of
		/// defineVariable to Sexp and forces it, which makes the binding take effect in sequence.
		/// Several symbols, such as GetPinvokeArgsSignAtom and GetNativeLibraryNameAtom, are passed
		/// to defineVariable several times in a row with different closures, so keep that relative
		/// order when editing. PatternProperty, SegmentPattern and SpliceMatcher are constructed
		/// and forced without being bound to any symbol, so whatever they do happens in their
		/// constructor or when forced.
		/// </summary>
		public int initialize( Environment env,Globals globals){
			BuildPreamble(env,globals).forceAllSolutions();
			((Sexp)env.defineVariable(Symbols.NativeDeclsMappingAtom,env.lookupVariable(Symbols.MakehashEqualAtom).apply(NIL,(Flowable)null,globals))).forceAllSolutions();
			((Sexp)env.defineVariable(Symbols.NativeVarRenamingsAtom,env.lookupVariable(Symbols.MakehashEqualAtom).apply(NIL,(Flowable)null,globals))).forceAllSolutions();
			((Sexp)env.defineVariable(Symbols.ConstantsReferencedByStructsAtom,env.lookupVariable(Symbols.SegmentAtom).apply(NIL,(Flowable)null,globals))).forceAllSolutions();
			((Sexp)env.defineVariable(Symbols.NativeTypesAtom,env.lookupVariable(Symbols.MakehashEqualAtom).apply(NIL,(Flowable)null,globals))).forceAllSolutions();
			((Sexp)env.defineVariable(Symbols.UnsafeNativeDeclsStarAtom,env.lookupVariable(Symbols.MakehashEqualAtom).apply(NIL,(Flowable)null,globals))).forceAllSolutions();
			((Sexp)env.defineVariable(Symbols.SafeNativeDeclsStarAtom,env.lookupVariable(Symbols.MakehashEqualAtom).apply(NIL,(Flowable)null,globals))).forceAllSolutions();
			((Sexp)env.defineVariable(Symbols.UpgradingSpecialNativeMethodAtom,(Flowable)Globals.FALSE)).forceAllSolutions();
			((Sexp)env.defineVariable(Symbols.CurrentNativeImportsAtom,env.lookupVariable(Symbols.SegmentAtom).apply(NIL,(Flowable)null,globals))).forceAllSolutions();
			((Sexp)env.defineVariable(Symbols.ArgsToGenericStructAtom,env.lookupVariable(Symbols.MakehashEqualAtom).apply(NIL,(Flowable)null,globals))).forceAllSolutions();
			((Sexp)env.defineVariable(Symbols.StructuresClassNameAtom,(Flowable)NativeDeclarationAtoms.StructuresAtom)).forceAllSolutions();
			((Sexp)env.defineVariable(Symbols.CurStructuresPvAtom,env.lookupVariable(Symbols.SegmentAtom).apply(NIL,(Flowable)null,globals))).forceAllSolutions();
			((Sexp)env.defineVariable(Symbols.GetPinvokeArgsSignAtom,new QueryClosure(3,env,globals))).forceAllSolutions();
			((Sexp)env.defineVariable(Symbols.GetPinvokeArgsSignAtom,new PatternClosure(0,env,globals))).forceAllSolutions();
			((Sexp)env.defineVariable(Symbols.GetPinvokeArgsSignAtom,new PatternClosure(1,env,globals))).forceAllSolutions();
			((Sexp)env.defineVariable(Symbols.GetPinvokeMemberSignAtom,new PatternClosure(2,env,globals))).forceAllSolutions();
			((Sexp)env.defineVariable(Symbols.GetPinvokeMemberSignAtom,new PatternClosure(3,env,globals))).forceAllSolutions();
			((Sexp)env.defineVariable(Symbols.GetPinvokeMemberSignAtom,new IndexFlowable(0,env,globals))).forceAllSolutions();
			((Sexp)env.defineVariable(Symbols.GetPinvokeMemberSignAtom,new IndexFlowable(1,env,globals))).forceAllSolutions();
			((Sexp)env.defineVariable(Symbols.GetPinvokeMemberSignAtom,new IndexFlowable(2,env,globals))).forceAllSolutions();
			((Sexp)new PatternProperty(env,globals)).forceAllSolutions();
			((Sexp)new SegmentPattern(env,globals)).forceAllSolutions();
			((Sexp)new SpliceMatcher(env,globals)).forceAllSolutions();
			((Sexp)env.defineVariable(Symbols.GroupPinvokeDeclarationsAtom,new IndexFlowable(3,env,globals))).forceAllSolutions();
			((Sexp)env.defineVariable(Symbols.GroupPinvokeDeclarationsAtom,new PatternClosure2(0,env,globals))).forceAllSolutions();
			((Sexp)env.defineVariable(Symbols.SortPinvokeGroupsAtom,new PatternClosure2(1,env,globals))).forceAllSolutions();
			((Sexp)env.defineVariable(Symbols.FlattenPinvokeGroupsAtom,new PatternClosure2(3,env,globals))).forceAllSolutions();
			((Sexp)env.defineVariable(Symbols.FlattenPinvokeGroupsAtom,new RelationalClosure(0,env,globals))).forceAllSolutions();
			((Sexp)env.defineVariable(Symbols.SortPinvokeMembersInClassAtom,new RelationalClosure(1,env,globals))).forceAllSolutions();
			((Sexp)env.defineVariable(Symbols.SortPinvokeMembersInClassAtom,new RelationalClosure(2,env,globals))).forceAllSolutions();
			((Sexp)env.defineVariable(Symbols.SortPinvokeMembersInClassAtom,new RelationalClosure(4,env,globals))).forceAllSolutions();
			((Sexp)env.defineVariable(Symbols.AddPinvokeMembersToHashAtom,new RelationalClosure2(0,env,globals))).forceAllSolutions();
			((Sexp)env.defineVariable(Symbols.AddPinvokeMembersToHashAtom,new RelationalClosure2(1,env,globals))).forceAllSolutions();
			((Sexp)env.defineVariable(Symbols.FlattenHashAtom,new RelationalClosure2(2,env,globals))).forceAllSolutions();
			((Sexp)env.defineVariable(Symbols.FlattenHashAtom,new RelationalClosure2(3,env,globals))).forceAllSolutions();
			((Sexp)env.defineVariable(Symbols.MergePinvokeMembersAtom,new RuleClosure(0,env,globals))).forceAllSolutions();
			((Sexp)env.defineVariable(Symbols.RegisterNativeMethodAtom,new RuleClosure(1,env,globals))).forceAllSolutions();
			((Sexp)env.defineVariable(Symbols.RegisterNativeMethodAtom,new RuleClosure(2,env,globals))).forceAllSolutions();
			((Sexp)env.defineVariable(Symbols.RegisterSpecialNativeTypeAtom,new RuleClosure(3,env,globals))).forceAllSolutions();
			((Sexp)env.defineVariable(Symbols.AddNativeTypeFieldsCsNamesAtom,new FormClosure(0,env,globals))).forceAllSolutions();
			((Sexp)env.defineVariable(Symbols.AddNativeTypeFieldsCsNamesAtom,new FormClosure(1,env,globals))).forceAllSolutions();
			((Sexp)env.defineVariable(Symbols.RegisterNativeTypeAtom,new FormClosure(3,env,globals))).forceAllSolutions();
			((Sexp)env.defineVariable(Symbols.RegisterNativeTypeAtom,new QueryClosure3(0,env,globals))).forceAllSolutions();
			((Sexp)env.defineVariable(Symbols.RegisterNativeTypeChildsAtom,new QueryClosure3(1,env,globals))).forceAllSolutions();
			((Sexp)env.defineVariable(Symbols.RegisterNativeTypeChildsAtom,new QueryClosure3(2,env,globals))).forceAllSolutions();
			((Sexp)env.defineVariable(Symbols.GetDuplicatedTypesAtom,new QueryClosure3(3,env,globals))).forceAllSolutions();
			((Sexp)env.defineVariable(Symbols.AddInDuplicatedTypesAtom,new QueryClosure2(0,env,globals))).forceAllSolutions();
			((Sexp)env.defineVariable(Symbols.TypeInfoEqualAtom,new QueryClosure2(1,env,globals))).forceAllSolutions();
			((Sexp)env.defineVariable(Symbols.TypeInfoEqualAtom,new QueryClosure2(2,env,globals))).forceAllSolutions();
			((Sexp)env.defineVariable(Symbols.GetDuplicatedExternalTypesAtom,new QueryClosure2(4,env,globals))).forceAllSolutions();
			((Sexp)env.defineVariable(Symbols.GetExternalTypesDeclarationsAtom,new LetFlowable(0,env,globals))).forceAllSolutions();
			((Sexp)env.defineVariable(Symbols.GetStructVariableListsAtom,new LetFlowable(1,env,globals))).forceAllSolutions();
			((Sexp)env.defineVariable(Symbols.CheckStructEqualityAtom,new LetFlowable(3,env,globals))).forceAllSolutions();
			((Sexp)env.defineVariable(Symbols.CheckStructEqualityAtom,new SpecialFormClosure(0,env,globals))).forceAllSolutions();
			((Sexp)env.defineVariable(Symbols.PendingTypesProcessedAtom,env.lookupVariable(Symbols.SegmentAtom).apply(NIL,(Flowable)null,globals))).forceAllSolutions();
			((Sexp)env.defineVariable(Symbols.ProcessPendingTasksForNativeTypesAtom,new SpecialFormClosure(2,env,globals))).forceAllSolutions();
			((Sexp)env.defineVariable(Symbols.GenerateNewTypeNameDuplicateRenamingMappingAtom,new SpecialFormClosure(6,env,globals))).forceAllSolutions();
			((Sexp)env.defineVariable(Symbols.GenerateTypeDuplicateRenamingMappingAtom,new MatchClosure3(0,env,globals))).forceAllSolutions();
			((Sexp)env.defineVariable(Symbols.RegisterPendingInnerTypesAtom,new MatchClosure3(2,env,globals))).forceAllSolutions();
			((Sexp)env.defineVariable(Symbols.RegisterPendingInnerTypesAtom,new MatchClosure3(3,env,globals))).forceAllSolutions();
			((Sexp)env.defineVariable(Symbols.RegisterPendingNativeTypeAtom,new DefineFlowable(0,env,globals))).forceAllSolutions();
			((Sexp)env.defineVariable(Symbols.IsProcessingNativeTypeDeclAtom,new DefineFlowable(1,env,globals))).forceAllSolutions();
			((Sexp)env.defineVariable(Symbols.IsNativeAtom,new DefineFlowable(2,env,globals))).forceAllSolutions();
			((Sexp)env.defineVariable(Symbols.IsNativeTypeAtom,new DefineFlowable(3,env,globals))).forceAllSolutions();
			((Sexp)env.defineVariable(Symbols.IsNativeConstAtom,new AssertFlowable(0,env,globals))).forceAllSolutions();
			((Sexp)env.defineVariable(Symbols.GetNativeCompleteNameAtom,new AssertFlowable(1,env,globals))).forceAllSolutions();
			((Sexp)env.defineVariable(Symbols.GetLibraryNameFromCompleteNameAtom,new AssertFlowable(2,env,globals))).forceAllSolutions();
			((Sexp)env.defineVariable(Symbols.GetNativeLibraryNameAtom,new AssertFlowable(3,env,globals))).forceAllSolutions();
			((Sexp)env.defineVariable(Symbols.GetNativeLibraryNameAtom,new PatternClosure3(0,env,globals))).forceAllSolutions();
			((Sexp)env.defineVariable(Symbols.GetNativeLibraryNameAtom,new PatternClosure3(1,env,globals))).forceAllSolutions();
			((Sexp)env.defineVariable(Symbols.GetNativeLibraryNameAtom,new PatternClosure3(2,env,globals))).forceAllSolutions();
			((Sexp)env.defineVariable(Symbols.GetNativeLibraryNameAtom,new PatternClosure3(3,env,globals))).forceAllSolutions();
			((Sexp)env.defineVariable(Symbols.GetNativeLibraryNameAtom,new QueryClosure4(0,env,globals))).forceAllSolutions();
			((Sexp)env.defineVariable(Symbols.FixLibraryNameAtom,new QueryClosure4(1,env,globals))).forceAllSolutions();
			((Sexp)env.defineVariable(Symbols.FixLibraryNameAtom,new QueryClosure4(2,env,globals))).forceAllSolutions();
			((Sexp)env.defineVariable(Symbols.AddNativeDeclarationAtom,new QueryClosure4(3,env,globals))).forceAllSolutions();
			((Sexp)env.defineVariable(Symbols.AddNativeStructureDeclarationAtom,new RangeFlowable(0,env,globals))).forceAllSolutions();
			((Sexp)env.defineVariable(Symbols.AddNativeStructureDeclarationAtom,new RangeFlowable(1,env,globals))).forceAllSolutions();
			((Sexp)env.defineVariable(Symbols.AddNativeStructureDeclarationAtom,new RangeFlowable(2,env,globals))).forceAllSolutions();
			((Sexp)env.defineVariable(Symbols.AddNativeReferencedDeclarationAtom,new RangeFlowable(3,env,globals))).forceAllSolutions();
			((Sexp)env.defineVariable(Symbols.IsDeclAlreadyAddedAtom,new MatcherClosure(0,env,globals))).forceAllSolutions();
			((Sexp)env.defineVariable(Symbols.IsDeclAlreadyAddedAtom,new MatcherClosure(1,env,globals))).forceAllSolutions();
			((Sexp)env.defineVariable(Symbols.IsDeclAlreadyAddedAtom,new MatcherClosure(2,env,globals))).forceAllSolutions();
			((Sexp)env.defineVariable(Symbols.IsDeclAlreadyAddedAtom,new MatcherClosure(3,env,globals))).forceAllSolutions();
			((Sexp)env.defineVariable(Symbols.ConvertNativeConstAtom,new QueryFormClosure(0,env,globals))).forceAllSolutions();
			((Sexp)env.defineVariable(Symbols.ConvertNativeMethodAtom,new QueryFormClosure(1,env,globals))).forceAllSolutions();
			((Sexp)env.defineVariable(Symbols.ConvertNativeMethodAtom,new QueryFormClosure(2,env,globals))).forceAllSolutions();
			((Sexp)env.defineVariable(Symbols.ConvertNativeTypeAtom,new QueryFormClosure(3,env,globals))).forceAllSolutions();
			((Sexp)env.defineVariable(Symbols.AddDefaultSafeNativeDeclaration2Atom,new RuleClosure2(0,env,globals))).forceAllSolutions();
			((Sexp)env.defineVariable(Symbols.AddDefaultSafeNativeDeclaration2Atom,new RuleClosure2(1,env,globals))).forceAllSolutions();
			((Sexp)env.defineVariable(Symbols.AddDefaultSafeNativeDeclarationAtom,new RuleClosure2(3,env,globals))).forceAllSolutions();
			((Sexp)env.defineVariable(Symbols.SaveNativeDeclarationsAtom,new SpecialFormAtom(0,env,globals))).forceAllSolutions();
			((Sexp)env.defineVariable(Symbols.SaveNativeClassesAtom,new SpecialFormAtom(3,env,globals))).forceAllSolutions();
			((Sexp)env.defineVariable(Symbols.GetNativeUnitAtom,new StringPatternClosure(0,env,globals))).forceAllSolutions();
			((Sexp)env.defineVariable(Symbols.FixIdentifierNameAtom,new StringPatternClosure(1,env,globals))).forceAllSolutions();
			((Sexp)env.defineVariable(Symbols.FixIdentifierNameAtom,new StringPatternClosure(2,env,globals))).forceAllSolutions();
			((Sexp)env.defineVariable(Symbols.FixIdentifierNameAtom,new StringPatternClosure(3,env,globals))).forceAllSolutions();
			((Sexp)env.defineVariable(Symbols.GetNativeClassNameAtom,new RuleClosure4(0,env,globals))).forceAllSolutions();
			((Sexp)env.defineVariable(Symbols.GetNativeClassNameAtom,new RuleClosure4(1,env,globals))).forceAllSolutions();
			((Sexp)env.defineVariable(Symbols.GetNativeClassNameAtom,new RuleClosure4(2,env,globals))).forceAllSolutions();
			((Sexp)env.defineVariable(Symbols.ExtractCurrentNativeDeclsAtom,new RuleClosure4(3,env,globals))).forceAllSolutions();
			((Sexp)env.defineVariable(Symbols.StructureDeclarationUnionAtom,new StringFlowable(0,env,globals))).forceAllSolutions();
			((Sexp)env.defineVariable(Symbols.NativeDeclarationUnionAtom,new StringFlowable(1,env,globals))).forceAllSolutions();
			((Sexp)env.defineVariable(Symbols.NativeDeclarationUnionAtom,new StringFlowable(2,env,globals))).forceAllSolutions();
			((Sexp)env.defineVariable(Symbols.UniqueNativeDeclarationsValuesAtom,new StringFlowable(3,env,globals))).forceAllSolutions();
			((Sexp)env.defineVariable(Symbols.RedimStructFieldArrayAtom,new MatchClosure(0,env,globals))).forceAllSolutions();
			((Sexp)env.defineVariable(Symbols.CheckArgumentsEqualityAtom,new MatchClosure(1,env,globals))).forceAllSolutions();
			((Sexp)env.defineVariable(Symbols.GetArgumentsSimplifiedAtom,new MatchClosure(3,env,globals))).forceAllSolutions();
			((Sexp)env.defineVariable(Symbols.CheckOrderStatsAtom,new PatternClosureAtom(0,env,globals))).forceAllSolutions();
			((Sexp)env.defineVariable(Symbols.ReorderStatsAtom,new PatternClosureAtom(1,env,globals))).forceAllSolutions();
			((Sexp)env.defineVariable(Symbols.ReorderStatsAtom,new PatternClosureAtom(2,env,globals))).forceAllSolutions();
			((Sexp)env.defineVariable(Symbols.StructAndTypeEqualAtom,new PatternClosureAtom(3,env,globals))).forceAllSolutions();
			((Sexp)env.defineVariable(Symbols.NotEwiAtEndAtom,new PatternClosure5(0,env,globals))).forceAllSolutions();
			((Sexp)env.defineVariable(Symbols.GeneratesNativeClassAtom,new PatternClosure5(1,env,globals))).forceAllSolutions();
			((Sexp)env.defineVariable(Symbols.ConvertCurrentDeclsToHashtableAtom,new PatternClosure5(2,env,globals))).forceAllSolutions();
			((Sexp)env.defineVariable(Symbols.AddNativeArgToGenericStructAtom,new PatternClosure5(4,env,globals))).forceAllSolutions();
			((Sexp)env.defineVariable(Symbols.CorrectNativeGenericTypesAtom,new EvalClosure(0,env,globals))).forceAllSolutions();
			((Sexp)env.defineVariable(Symbols.CorrectNativeGenericTypesAtom,new EvalClosure(1,env,globals))).forceAllSolutions();
			((Sexp)env.defineVariable(Symbols.ContainsPossibleGenericArgAtom,new EvalClosure(3,env,globals))).forceAllSolutions();
			((Sexp)env.defineVariable(Symbols.CorrectNativeGenericTypesArgsCodeAtom,new RuleClosure3(0,env,globals))).forceAllSolutions();
			((Sexp)env.defineVariable(Symbols.CorrectNativeGenericTypesCodeAtom,new RuleClosure3(2,env,globals))).forceAllSolutions();
			((Sexp)env.defineVariable(Symbols.CorrectNativeGenericTypesCodeAtom,new RuleClosure3(3,env,globals))).forceAllSolutions();
			((Sexp)env.defineVariable(Symbols.GetNewGenericTypeNameAtom,new MatchClosure2(0,env,globals))).forceAllSolutions();
			((Sexp)env.defineVariable(Symbols.CheckArgsForGenericStructAtom,new MatchClosure2(1,env,globals))).forceAllSolutions();
			((Sexp)env.defineVariable(Symbols.CorrectFixedLenStringsAtom,new MatchClosure2(3,env,globals))).forceAllSolutions();
			((Sexp)env.defineVariable(Symbols.StringFilesToSegmentAtom,new QueryClosure5(0,env,globals))).forceAllSolutions();
			((Sexp)env.defineVariable(Symbols.StringFilesToSegmentAtom,new QueryClosure5(1,env,globals))).forceAllSolutions();
			((Sexp)env.defineVariable(Symbols.GetUnsafeNativeClassNameAtom,new QueryClosure5(2,env,globals))).forceAllSolutions();
			((Sexp)env.defineVariable(Symbols.GetSafeNativeClassNameAtom,new QueryClosure5(3,env,globals))).forceAllSolutions();
			((Sexp)env.defineVariable(Symbols.GetNativeDeclsNamespaceAtom,new DoubleFlowable(0,env,globals))).forceAllSolutions();
			((Sexp)env.defineVariable(Symbols.GetNativeDeclsPrjNameAtom,new DoubleFlowable(1,env,globals))).forceAllSolutions();
			((Sexp)env.defineVariable(Symbols.AddFreeHandleForAsAnyParamAtom,new DoubleFlowable(2,env,globals))).forceAllSolutions();
			((Sexp)env.defineVariable(Symbols.AddDefaultHandleIntptrForAsAnyParamAtom,new DoubleFlowable(3,env,globals))).forceAllSolutions();
			((Sexp)env.defineVariable(Symbols.AddDefaultHandleIntptrForAsAnyParamAtom,new PatternClosure4(0,env,globals))).forceAllSolutions();
			((Sexp)env.defineVariable(Symbols.IsBittableTypeAtom,new PatternClosure4(1,env,globals))).forceAllSolutions();
			((Sexp)env.defineVariable(Symbols.IsBittableTypeAtom,new PatternClosure4(2,env,globals))).forceAllSolutions();
			((Sexp)env.defineVariable(Symbols.IsBittableTypeAtom,new PatternClosure4(3,env,globals))).forceAllSolutions();
			((Sexp)env.defineVariable(Symbols.AddHandleIntptrForAsAnyParamAtom,new ReferenceFlowable(0,env,globals))).forceAllSolutions();
			((Sexp)env.defineVariable(Symbols.AddHandleIntptrForAsAnyParamAtom,new ReferenceFlowable(1,env,globals))).forceAllSolutions();
			((Sexp)env.defineVariable(Symbols.MappingNativeFunctionPtrAtom,new ReferenceFlowable(2,env,globals))).forceAllSolutions();
			// Registers five entries with the value bound to MapsTableAtom by applying
			// IncludeValuesInTableAtom to one argument list. The head of that list is the
			// MapsTable value, and the rest is five items. Each item is made by applying
			// ListStarAtom to a three-cell list: a NativeDeclarationAtoms declaration atom, a new
			// closure, then nil. For example, GetTickCountDeclAtom is paired with
			// OffsetFlowable(0), and ImpersonateLoggedOnUserDeclAtom is paired with
			// ReferenceFlowable(4). The whole nested crossCons chain ends in Compound.nil, and the
			// call is forced before the last two bindings are made.
			env.lookupVariable(Symbols.IncludeValuesInTableAtom).apply(env.lookupVariable(Symbols.MapsTableAtom).crossCons(
				env.lookupVariable(Symbols.ListStarAtom).apply(((Sexp)NativeDeclarationAtoms.ImpersonateLoggedOnUserDeclAtom).crossCons(((Sexp)new ReferenceFlowable(4,env,globals)).crossCons((Flowable)Compound.nil)),(Flowable)null,globals).crossCons(
				env.lookupVariable(Symbols.ListStarAtom).apply(((Sexp)NativeDeclarationAtoms.GetTickCountDeclAtom).crossCons(((Sexp)new OffsetFlowable(0,env,globals)).crossCons((Flowable)Compound.nil)),(Flowable)null,globals).crossCons(
				env.lookupVariable(Symbols.ListStarAtom).apply(((Sexp)NativeDeclarationAtoms.GetLastErrorDeclAtom).crossCons(((Sexp)new OffsetFlowable(1,env,globals)).crossCons((Flowable)Compound.nil)),(Flowable)null,globals).crossCons(
				env.lookupVariable(Symbols.ListStarAtom).apply(((Sexp)NativeDeclarationAtoms.GetTempPathAnsiDeclAtom).crossCons(((Sexp)new OffsetFlowable(2,env,globals)).crossCons((Flowable)Compound.nil)),(Flowable)null,globals).crossCons(
				env.lookupVariable(Symbols.ListStarAtom).apply(((Sexp)NativeDeclarationAtoms.SetParentDeclAtom).crossCons(((Sexp)new OffsetFlowable(3,env,globals)).crossCons((Flowable)Compound.nil)),(Flowable)null,globals).crossCons(
				(Flowable)Compound.nil)))))),(Flowable)null,globals).forceAllSolutions();
			((Sexp)env.defineVariable(Symbols.ApplyCsharpRulesForNativeMappingsAtom,new PatternMatchClosure(0,env,globals))).forceAllSolutions();
			((Sexp)env.defineVariable(Symbols.ApplyCsharpRulesForNativeMappingsAtom,new PatternMatchClosure(1,env,globals))).forceAllSolutions();
			// The result is the constant 1 whatever the forced calls produced. It is reached only
			// if no earlier lookup, apply or force threw, so callers learn nothing else from it.
			return 1;
		}

		/// <summary>
		/// Binds the preamble symbols and returns a fresh container without forcing it. initialize
		/// forces this returned value before any of its own definitions, so DeffIdentationAtom and
		/// EvalDepthFirstAtom are bound first. DeffIdentationAtom is set to
		/// NativeDeclarationAtoms.EmptyStringAtom. EvalDepthFirstAtom is passed to defineVariable
		/// twice, with QueryClosure(0) and then QueryClosure(1), each forced in that order. Like
		/// initialize, this needs SegmentAtom already bound in env.
		/// </summary>
		public Flowable BuildPreamble(Environment env,Globals globals){
			((Sexp)env.defineVariable(Symbols.DeffIdentationAtom,(Flowable)NativeDeclarationAtoms.EmptyStringAtom)).forceAllSolutions();
			((Sexp)env.defineVariable(Symbols.EvalDepthFirstAtom,new QueryClosure(0,env,globals))).forceAllSolutions();
			((Sexp)env.defineVariable(Symbols.EvalDepthFirstAtom,new QueryClosure(1,env,globals))).forceAllSolutions();
			// Applies the SegmentAtom binding to the empty argument list, which is the same way
			// initialize makes its empty containers. The returned Flowable is left unforced here;
			// a caller other than initialize must call forceAllSolutions on it for that step to
			// take effect.
			return env.lookupVariable(Symbols.SegmentAtom).apply(NIL,(Flowable)null,globals);
		}
	}
}
