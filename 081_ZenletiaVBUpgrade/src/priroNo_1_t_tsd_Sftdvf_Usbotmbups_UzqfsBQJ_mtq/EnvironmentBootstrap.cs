/*
 * Populates an evaluator Environment with a long, fixed series of top-level definitions, binding
 * symbols from SymbolCatalog to closure objects built from the shared env and globals. initialize
 * drives the whole process. It first runs CreatePrelude and forces the Flowable that comes back,
 * then performs its own definitions one after another. Every definition's result is passed to
 * forceAllSolutions straight away, so each step completes before the next begins and the bindings
 * are made in exactly the written order. Several steps read symbols that this class never defines,
 * namely PrimitivesSymbolTableType, Segment and Asp, so the environment handed in must already
 * hold them.
 */
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser;


namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_UzqfsBQJ_mtq
{
	/// <summary>
	/// Serializable bootstrap step derived from FileBase. It declares no fields of its own, so
	/// everything it produces is stored in the Environment passed to initialize rather than in the
	/// instance. A single instance therefore carries nothing from one call to the next.
	/// </summary>
	[System.Serializable]
	public class EnvironmentBootstrap : FileBase
	{
		/// <summary>
		/// env receives every binding, and globals is passed unchanged to every closure constructor
		/// and to every apply call. Each defineVariable result is cast to Sexp so that
		/// forceAllSolutions can be called on it. The one conditional step casts to Flowable
		/// instead, because Flowable is the common type of its two branches.
		/// </summary>
		public int initialize(Environment env, Globals globals)
		{
			// The prelude must run first. It binds DeffIndentation and EvalDepthFirst, and the
			// Flowable it returns is forced here before any other definition. After it, MyEnvM is
			// bound to Compound.nil. PrimitivesSymbolTable and ConvertedTypesStack are filled by
			// applying the already-bound PrimitivesSymbolTableType and Segment to an empty
			// argument list, null and globals, so each value comes from a single call made at this
			// point. Many symbols are defined more than once in a row. CompleteNameToTypeDot, for
			// example, is defined twelve times, by FourStepLookupClosureC, then B, then A, each
			// with indices 0 to 3, so these lines must stay in the written order.
			CreatePrelude(env, globals).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolCatalog.MyEnvM, Compound.nil)).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolCatalog.PrimitivesSymbolTable, env.lookupVariable(SymbolCatalog.PrimitivesSymbolTableType).apply(Compound.nil, null, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolCatalog.ExternalTyperIsUdt, ((Flowable)new QueryClosure(3, env, globals)))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolCatalog.ExternalTyperIsUdt, ((Flowable)new MatchClosure2(0, env, globals)))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolCatalog.ExternalBoundTo, ((Flowable)new MatchClosure2(1, env, globals)))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolCatalog.ExternalBoundTo, ((Flowable)new MatchClosure2(2, env, globals)))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolCatalog.ExternalIsBound, ((Flowable)new MatchClosure2(3, env, globals)))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolCatalog.ExternalIsBound, ((Flowable)new MatchClosure(0, env, globals)))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolCatalog.ExternalGetTypeCompleteName, ((Flowable)new MatchClosure(1, env, globals)))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolCatalog.ExternalGetTypeCompleteName, ((Flowable)new MatchClosure(2, env, globals)))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolCatalog.ExternalGetMemberType, ((Flowable)new MatchClosure(3, env, globals)))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolCatalog.ExternalGetAncestor, ((Flowable)new NumericForms(0, env, globals)))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolCatalog.ExternalIsClassDefinedInExternalComponent, ((Flowable)new NumericForms(1, env, globals)))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolCatalog.ExternalGetTypeName, ((Flowable)new NumericForms(2, env, globals)))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolCatalog.ExternalSetLookingForPrimitiveSymb, ((Flowable)new NumericForms(3, env, globals)))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolCatalog.GetPropDef, ((Flowable)new ConditionalClosure(0, env, globals)))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolCatalog.GetPropDef, ((Flowable)new ConditionalClosure(1, env, globals)))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolCatalog.GetPropDef, ((Flowable)new ConditionalClosure(2, env, globals)))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolCatalog.TypeOfClass, ((Flowable)new ConditionalClosure(3, env, globals)))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolCatalog.ConvertedTypesStack, env.lookupVariable(SymbolCatalog.Segment).apply(Compound.nil, null, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolCatalog.ConvertType, ((Flowable)new QueryClosure6(0, env, globals)))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolCatalog.ConvertType, ((Flowable)new QueryClosure6(1, env, globals)))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolCatalog.ConvertTypeSeg, ((Flowable)new QueryClosure6(3, env, globals)))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolCatalog.CompleteNameToTypeDot, ((Flowable)new FourStepLookupClosureC(0, env, globals)))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolCatalog.CompleteNameToTypeDot, ((Flowable)new FourStepLookupClosureC(1, env, globals)))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolCatalog.CompleteNameToTypeDot, ((Flowable)new FourStepLookupClosureC(2, env, globals)))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolCatalog.CompleteNameToTypeDot, ((Flowable)new FourStepLookupClosureC(3, env, globals)))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolCatalog.CompleteNameToTypeDot, ((Flowable)new FourStepLookupClosureB(0, env, globals)))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolCatalog.CompleteNameToTypeDot, ((Flowable)new FourStepLookupClosureB(1, env, globals)))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolCatalog.CompleteNameToTypeDot, ((Flowable)new FourStepLookupClosureB(2, env, globals)))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolCatalog.CompleteNameToTypeDot, ((Flowable)new FourStepLookupClosureB(3, env, globals)))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolCatalog.CompleteNameToTypeDot, ((Flowable)new FourStepLookupClosureA(0, env, globals)))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolCatalog.CompleteNameToTypeDot, ((Flowable)new FourStepLookupClosureA(1, env, globals)))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolCatalog.CompleteNameToTypeDot, ((Flowable)new FourStepLookupClosureA(2, env, globals)))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolCatalog.CompleteNameToTypeDot, ((Flowable)new FourStepLookupClosureA(3, env, globals)))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolCatalog.CompleteNameToDot, ((Flowable)new MatchClosure3(0, env, globals)))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolCatalog.CompleteNameToDot, ((Flowable)new MatchClosure3(1, env, globals)))).forceAllSolutions();
			// RemTyper is registered through RelationType.DefineRelation instead of a direct
			// defineVariable call, but its result is forced the same way and in the same place in
			// the sequence. One step further down is conditional. Asp is looked up and applied
			// with no arguments, and GetTypeDotType is bound to QueryClosure5(0) only when the
			// head of that result is not Globals.FALSE. Otherwise Globals.TRUE is forced, and this
			// method leaves GetTypeDotType undefined. The steps after it run in either case.
			RelationType.DefineRelation(SymbolCatalog.RemTyper, env, globals).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolCatalog.TyperIsClassWithInterface, ((Flowable)new MatchClosure3(2, env, globals)))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolCatalog.TyperIsEnum, ((Flowable)new MatchClosure3(3, env, globals)))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolCatalog.TyperIsEnum, ((Flowable)new RuleClosure2(0, env, globals)))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolCatalog.TyperIsEnum, ((Flowable)new RuleClosure2(1, env, globals)))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolCatalog.TyperIsEnumValue, ((Flowable)new RuleClosure2(2, env, globals)))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolCatalog.TyperIsSharedModule, ((Flowable)new RuleClosure2(3, env, globals)))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolCatalog.TyperIsActivex, ((Flowable)new LogicClosure(0, env, globals)))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolCatalog.TyperIsInterfaceFromUserLibrary, ((Flowable)new LogicClosure(1, env, globals)))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolCatalog.TyperIsInterfaceFromUserLibrary, ((Flowable)new LogicClosure(2, env, globals)))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolCatalog.TyperIsUdt, ((Flowable)new LogicClosure(3, env, globals)))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolCatalog.TyperIsSub, ((Flowable)new QueryClosure7(0, env, globals)))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolCatalog.TyperQualifyType, ((Flowable)new QueryClosure7(1, env, globals)))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolCatalog.TyperQualifyType, ((Flowable)new QueryClosure7(2, env, globals)))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolCatalog.TyperIsConst, ((Flowable)new QueryClosure7(3, env, globals)))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolCatalog.TyperIsConst, ((Flowable)new QueryClosure4(0, env, globals)))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolCatalog.TyperGetConstValue, ((Flowable)new QueryClosure4(1, env, globals)))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolCatalog.TyperGetConstValue, ((Flowable)new QueryClosure4(2, env, globals)))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolCatalog.GetTypeString, ((Flowable)new QueryClosure4(3, env, globals)))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolCatalog.GetTypeString, ((Flowable)new RuleClosure4(0, env, globals)))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolCatalog.IsLibraryActivex, ((Flowable)new RuleClosure4(1, env, globals)))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolCatalog.TyperIsProp, ((Flowable)new RuleClosure4(2, env, globals)))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolCatalog.TyperIdIsProperty, ((Flowable)new RuleClosure4(3, env, globals)))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolCatalog.TyperIsPropLet, ((Flowable)new EntryCache(0, env, globals)))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolCatalog.TyperIsPropGet, ((Flowable)new EntryCache(1, env, globals)))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolCatalog.TyperIsPropSet, ((Flowable)new EntryCache(2, env, globals)))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolCatalog.TyperIsEventDecl, ((Flowable)new EntryCache(3, env, globals)))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolCatalog.TyperIsUserControl, ((Flowable)new PageCache(0, env, globals)))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolCatalog.TyperIsForm, ((Flowable)new PageCache(1, env, globals)))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolCatalog.TyperIsClass, ((Flowable)new PageCache(2, env, globals)))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolCatalog.TyperIsControlArray, ((Flowable)new PageCache(3, env, globals)))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolCatalog.TyperIsFromLibrary, ((Flowable)new SpecialFormClosure5(0, env, globals)))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolCatalog.TyperGetComponentForEvent, ((Flowable)new SpecialFormClosure5(1, env, globals)))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolCatalog.TyperGetComponentForEvent, ((Flowable)new SpecialFormClosure5(2, env, globals)))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolCatalog.TyperIsWebClass, ((Flowable)new SpecialFormClosure5(3, env, globals)))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolCatalog.TyperClassExtends, ((Flowable)new SpecialFormClosure3(0, env, globals)))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolCatalog.GetTypeId, ((Flowable)new SpecialFormClosure3(1, env, globals)))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolCatalog.InitializeExternalStructure, ((Flowable)new SpecialFormClosure3(2, env, globals)))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolCatalog.GenerateAdditionalDefsForModule, ((Flowable)new SpecialFormClosure3(3, env, globals)))).forceAllSolutions();
			(env.lookupVariable(SymbolCatalog.Asp).apply(Compound.nil, null, globals).getHead() != Globals.FALSE ? ((Flowable)env.defineVariable(SymbolCatalog.GetTypeDotType, ((Flowable)new QueryClosure5(0, env, globals)))) : Globals.TRUE).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolCatalog.GetFileName, ((Flowable)new QueryClosure5(1, env, globals)))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolCatalog.TyperGetDotCompleteName, ((Flowable)new QueryClosure5(2, env, globals)))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolCatalog.TyperGetDotCompleteName, ((Flowable)new QueryClosure5(3, env, globals)))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolCatalog.TyperImplementsClassQuery, ((Flowable)new FileForms(0, env, globals)))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolCatalog.GetHashInnerCollectionsTypes, ((Flowable)new FileForms(1, env, globals)))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolCatalog.GetHashInnerCollectionsKeyTypes, ((Flowable)new FileForms(2, env, globals)))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolCatalog.PutHashInnerCollectionsTypes, ((Flowable)new FileForms(3, env, globals)))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolCatalog.SetInnerCollectionsTypes, ((Flowable)new SpecialFormClosure4(0, env, globals)))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolCatalog.AddDimensionUsage, ((Flowable)new SpecialFormClosure4(1, env, globals)))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolCatalog.AddDimensionUsage, ((Flowable)new SpecialFormClosure4(2, env, globals)))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolCatalog.AddDimensionUsage, ((Flowable)new SpecialFormClosure4(3, env, globals)))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolCatalog.GetDimListRanges, ((Flowable)new StreamClosure(0, env, globals)))).forceAllSolutions();
			// The result is the constant 1 whatever was defined. No step is caught, so an
			// exception from any lookup, apply or definition leaves initialize before this line,
			// and the later symbols in the sequence are not defined by this call.
			return 1;
		}

		/// <summary>
		/// Runs the first part of the setup and hands back a Flowable without forcing it, so any
		/// caller must force the result itself, as initialize does. Its bindings are
		/// DeffIndentation, set to TyperConstants.EmptyString, and EvalDepthFirst, defined twice:
		/// first with QueryClosure(0) and then with QueryClosure(1). QueryClosure is also
		/// instantiated later, with index 3, when initialize defines ExternalTyperIsUdt.
		/// </summary>
		public Flowable CreatePrelude(Environment env, Globals globals)
		{
			((Sexp)Compound.nil).forceAllSolutions();
			((Sexp)Compound.nil).forceAllSolutions();
			((Sexp)Compound.nil).forceAllSolutions();
			((Sexp)Compound.nil).forceAllSolutions();
			((Sexp)Compound.nil).forceAllSolutions();
			((Sexp)Compound.nil).forceAllSolutions();
			((Sexp)Compound.nil).forceAllSolutions();
			((Sexp)Compound.nil).forceAllSolutions();
			((Sexp)Compound.nil).forceAllSolutions();
			((Sexp)Compound.nil).forceAllSolutions();
			((Sexp)Compound.nil).forceAllSolutions();
			((Sexp)Compound.nil).forceAllSolutions();
			((Sexp)Compound.nil).forceAllSolutions();
			((Sexp)Compound.nil).forceAllSolutions();
			((Sexp)Compound.nil).forceAllSolutions();
			((Sexp)Compound.nil).forceAllSolutions();
			((Sexp)Compound.nil).forceAllSolutions();
			((Sexp)Compound.nil).forceAllSolutions();
			((Sexp)Compound.nil).forceAllSolutions();
			((Sexp)Compound.nil).forceAllSolutions();
			((Sexp)Compound.nil).forceAllSolutions();
			((Sexp)Compound.nil).forceAllSolutions();
			((Sexp)Compound.nil).forceAllSolutions();
			((Sexp)Compound.nil).forceAllSolutions();
			((Sexp)Compound.nil).forceAllSolutions();
			((Sexp)Compound.nil).forceAllSolutions();
			((Sexp)Compound.nil).forceAllSolutions();
			((Sexp)Compound.nil).forceAllSolutions();
			((Sexp)Compound.nil).forceAllSolutions();
			((Sexp)Compound.nil).forceAllSolutions();
			((Sexp)Compound.nil).forceAllSolutions();
			((Sexp)Compound.nil).forceAllSolutions();
			((Sexp)Compound.nil).forceAllSolutions();
			((Sexp)Compound.nil).forceAllSolutions();
			((Sexp)Compound.nil).forceAllSolutions();
			((Sexp)Compound.nil).forceAllSolutions();
			((Sexp)Compound.nil).forceAllSolutions();
			((Sexp)Compound.nil).forceAllSolutions();
			((Sexp)Compound.nil).forceAllSolutions();
			((Sexp)Compound.nil).forceAllSolutions();
			((Sexp)Compound.nil).forceAllSolutions();
			((Sexp)Compound.nil).forceAllSolutions();
			((Sexp)Compound.nil).forceAllSolutions();
			((Sexp)Compound.nil).forceAllSolutions();
			((Sexp)Compound.nil).forceAllSolutions();
			((Sexp)Compound.nil).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolCatalog.DeffIndentation, TyperConstants.EmptyString)).forceAllSolutions();
			((Sexp)Compound.nil).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolCatalog.EvalDepthFirst, ((Flowable)new QueryClosure(0, env, globals)))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolCatalog.EvalDepthFirst, ((Flowable)new QueryClosure(1, env, globals)))).forceAllSolutions();
			((Sexp)Compound.nil).forceAllSolutions();
			((Sexp)Compound.nil).forceAllSolutions();
			((Sexp)Compound.nil).forceAllSolutions();
			((Sexp)Compound.nil).forceAllSolutions();
			((Sexp)Compound.nil).forceAllSolutions();
			((Sexp)Compound.nil).forceAllSolutions();
			// Applies the Segment binding to an empty argument list, null and globals, the same
			// call initialize makes for ConvertedTypesStack. The two results come from separate
			// applications of Segment. Because this class never defines Segment, it has to be
			// bound in env before CreatePrelude is called.
			return env.lookupVariable(SymbolCatalog.Segment).apply(Compound.nil, null, globals);
		}

		/// <summary>
		/// Constructing the object has no effect on any environment. Nothing is bound until
		/// initialize is called with one.
		/// </summary>
		public EnvironmentBootstrap()
		{
		}
	}
}
