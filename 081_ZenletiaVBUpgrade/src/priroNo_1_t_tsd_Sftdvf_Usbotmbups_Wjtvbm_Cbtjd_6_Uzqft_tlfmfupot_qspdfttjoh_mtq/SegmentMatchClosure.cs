/*
 * Matches argument lists into fresh binding frames and runs two bodies that read those bindings
 * back from the environment. MakeSingleBinding binds Methods, which EvaluateNegation reads.
 * BindTwoArguments binds Skeleton and FileName, which ExecuteBody reads. ExecuteBody resets many
 * module-level variables, works out ModuleName and CurrentModuleName, dispatches the skeleton to
 * ProcessClass or ProcessSkeletonElems, and records the results in hash tables. It then calls
 * AssertFacts or RotateVariables depending on LoadingUserSkeletons and CurrentLibraryName.
 * ExecuteBody forces each step with forceAllSolutions before the next, so the environment writes
 * happen in the order they are written.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.matcher;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_tlfmfupot_qspdfttjoh_mtq
{
	[System.Serializable]
	public partial class SegmentMatchClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		
		/// <summary>
		/// Succeeds only for a list of exactly one element, returning a new frame that binds
		/// Methods to that element. For example, (a) binds Methods to a, while nil or (a b) gives
		/// KStream.theEmptyStream. env and globals are not read.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MakeSingleBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Starts from the shared empty PairFrame, and addBinding's result is kept. So the
			// method depends only on the frame value it returns, not on changing PairFrame.nil in
			// place.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// The nested conditional reduces to "exp is not nil and exp.cdr is nil". A nil exp
			// short-circuits to true before exp.cdr is touched, so it never dereferences an empty
			// list.
			if (!((object) (exp) == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil?true:!((object) exp.cdr == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				// The car is cast to Flowable, so a one-element list whose element is not a
				// Flowable fails here with an InvalidCastException rather than producing the empty
				// stream.
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.Methods, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				return frame;
			}
			else
			{
				// theEmptyStream is the non-match result, as opposed to a frame, which is a match
				// even when it holds one binding.
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Reads Methods from env, derives StrType from it, and returns Compound.nil when StrType
		/// equals ActiveXTypeAtoms.EmptyString. Otherwise it returns the result of
		/// SkeletonEvalImplements.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateNegation(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// defineVariable, not setVariable, so StrType is created in env on every call.
			// CInterfaceInfoKGetClassName receives a one-element argument list holding Methods,
			// and its result is forced before StrType is compared.
			env.defineVariable(SymbolNames.StrType, env.lookupVariable(SymbolNames.CInterfaceInfoKGetClassName).apply((env.lookupVariable(SymbolNames.Methods).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals)).forceAllSolutions();
			// IsEqual returning FALSE (StrType differs) selects the long branch. There, IdType is
			// applied to CurrentLibraryName and to StrType, both results go as two arguments to
			// TypeDotType, and that single result is the only argument to SkeletonEvalImplements.
			// An equal StrType short-circuits to Compound.nil without calling any of them.
			return (env.lookupVariable(SymbolNames.IsEqual).apply(env.lookupVariable(SymbolNames.StrType).crossCons((ActiveXTypeAtoms.EmptyString).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).getHead() == (object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE?env.lookupVariable(SymbolNames.SkeletonEvalImplements).apply(env.lookupVariable(SymbolNames.TypeDotType).apply(env.lookupVariable(SymbolNames.IdType).apply(env.lookupVariable(SymbolNames.CurrentLibraryName).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons(env.lookupVariable(SymbolNames.IdType).apply(env.lookupVariable(SymbolNames.StrType).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals):(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
		}
		
		/// <summary>
		/// Succeeds only for a two-element list, binding Skeleton to the first element and FileName
		/// to the second. For example, (s f) binds Skeleton to s and FileName to f, while () or (s
		/// f x) gives KStream.theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTwoArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Length is checked once up front, so the two car/cdr steps below never walk past the
			// end of the list.
			if (exp.Length() == 2)
			{
				// Bindings are added in list order: Skeleton comes from the first element before
				// exp advances.
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.Skeleton, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				// After the cdr above, exp.car is the second element.
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.FileName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				return frame;
			}
			else
			{
				// Any other length is a non-match, and no partial frame with only Skeleton bound
				// is returned.
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Runs with Skeleton and FileName bound, as BindTwoArguments produces them. It returns the
		/// result of setting CurrentSubName to DefaultSubName, after a fixed sequence of resets,
		/// lookups, dispatch and table writes.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExecuteBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Segment applied to an empty argument list gives a fresh value for
			// CurrentClassEvents. Here, and at LocalTypesToBeProcessed and UserEventsDefined, each
			// variable gets its own Segment call.
			env.setVariable(SymbolNames.CurrentClassEvents, env.lookupVariable(SymbolNames.Segment).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals)).forceAllSolutions();
			// OldTypesToBeProcessed and OldModuleName start as nil in this environment.
			// RotateVariables later copies them back into LocalTypesToBeProcessed and
			// CurrentModuleName, so they must be defined before that call.
			env.defineVariable(SymbolNames.OldTypesToBeProcessed, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
			env.defineVariable(SymbolNames.OldModuleName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
			// SkeletonName and IsRenames are both read from Skeleton here, once. The later tests
			// compare these stored values instead of querying Skeleton again.
			env.defineVariable(SymbolNames.SkeletonName, env.lookupVariable(SymbolNames.VbTypeInfoKGetName).apply((env.lookupVariable(SymbolNames.Skeleton).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals)).forceAllSolutions();
			env.defineVariable(SymbolNames.IsRenames, env.lookupVariable(SymbolNames.VbTypeInfoKGetRename).apply((env.lookupVariable(SymbolNames.Skeleton).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals)).forceAllSolutions();
			// hasLibraryName is TRUE exactly when CurrentLibraryName differs from
			// ActiveXTypeAtoms.EmptyString. In that case m95134 runs, and otherwise Compound.nil
			// is forced, which does nothing.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable hasLibraryName;
			// IsEqual's result is tested by its head against Globals.FALSE, so any non-FALSE head
			// counts as equal. The same test shape is used for every comparison in this method.
			if ((env.lookupVariable(SymbolNames.IsEqual).apply((env.lookupVariable(SymbolNames.CurrentLibraryName).crossCons((ActiveXTypeAtoms.EmptyString).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).getHead() != (object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
			{
				hasLibraryName = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}
			else
				hasLibraryName = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			((hasLibraryName.getHead() == (object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE?Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil:m95134(env, globals))).forceAllSolutions();
			// ReservedCompound9 is a one-element list holding FALSE, built on first use and cached
			// in a static field. Both MultipleHashtable calls share it, and ModuleTmpTable and
			// CurrentModuleEventDefinition each receive their own MultipleHashtable result.
			env.setVariable(SymbolNames.ModuleTmpTable, env.lookupVariable(SymbolNames.MultipleHashtable).apply((ActiveXTypeAtoms.ReservedCompound9 != null)?ActiveXTypeAtoms.ReservedCompound9:(ActiveXTypeAtoms.ReservedCompound9 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals)).forceAllSolutions();
			env.setVariable(SymbolNames.LocalTypesToBeProcessed, env.lookupVariable(SymbolNames.Segment).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals)).forceAllSolutions();
			env.setVariable(SymbolNames.CurrentModuleEventDefinition, env.lookupVariable(SymbolNames.MultipleHashtable).apply((ActiveXTypeAtoms.ReservedCompound9 != null)?ActiveXTypeAtoms.ReservedCompound9:(ActiveXTypeAtoms.ReservedCompound9 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals)).forceAllSolutions();
			// ModuleName falls back to FileName when SkeletonName equals
			// ActiveXTypeAtoms.EmptyString, and otherwise is SkeletonName. It must be defined
			// before CurrentModuleName, which uses it on the next line.
			env.defineVariable(SymbolNames.ModuleName, (env.lookupVariable(SymbolNames.IsEqual).apply((env.lookupVariable(SymbolNames.SkeletonName).crossCons((ActiveXTypeAtoms.EmptyString).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).getHead() == (object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE?env.lookupVariable(SymbolNames.SkeletonName):env.lookupVariable(SymbolNames.FileName))).forceAllSolutions();
			// With a library name, CurrentModuleName is StringAppend of CurrentLibraryName,
			// ActiveXTypeAtoms.DotSeparator and ModuleName, in that order. Without one it is
			// whatever z195135 returns.
			env.setVariable(SymbolNames.CurrentModuleName, (env.lookupVariable(SymbolNames.IsEqual).apply((env.lookupVariable(SymbolNames.CurrentLibraryName).crossCons((ActiveXTypeAtoms.EmptyString).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).getHead() == (object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE?env.lookupVariable(SymbolNames.StringAppend).apply((env.lookupVariable(SymbolNames.CurrentLibraryName).crossCons((ActiveXTypeAtoms.DotSeparator).crossCons(env.lookupVariable(SymbolNames.ModuleName).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals):z195135(env, globals))).forceAllSolutions();
			// hasRenames is TRUE when IsRenames differs from ActiveXTypeAtoms.EmptyString, and
			// then m95136 runs. Next, when LoadingUserSkeletons is not FALSE, Puthash receives
			// FileName, FileNames and CurrentModuleName, so it runs only after CurrentModuleName
			// is final.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable hasRenames;
			if ((env.lookupVariable(SymbolNames.IsEqual).apply((env.lookupVariable(SymbolNames.IsRenames).crossCons((ActiveXTypeAtoms.EmptyString).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).getHead() != (object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
			{
				hasRenames = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}
			else
				hasRenames = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			((hasRenames.getHead() == (object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE?Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil:m95136(env, globals))).forceAllSolutions();
			((env.lookupVariable(SymbolNames.LoadingUserSkeletons).getHead() == (object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE?Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil:env.lookupVariable(SymbolNames.Puthash).apply((env.lookupVariable(SymbolNames.FileName).crossCons((env.lookupVariable(SymbolNames.FileNames).crossCons((env.lookupVariable(SymbolNames.CurrentModuleName).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals))).forceAllSolutions();
			// These resets come before dispatch so that the processing below starts from FALSE.
			// After them, ProcessSkeletonElems runs when VbTypeInfoGetTypeKind of Skeleton equals
			// ActiveXTypeAtoms.IntegerTwo, and ProcessClass runs for any other kind.
			// ProcessingAGlobalClass is then read after dispatch. If it is no longer FALSE, Put
			// stores the cached ReservedCompound8 list (GlobalClassKey, TRUE) into ModuleTmpTable.
			env.setVariable(SymbolNames.ProcessingAGlobalClass, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE).forceAllSolutions();
			env.setVariable(SymbolNames.HasCurrentModuleDeftypes, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE).forceAllSolutions();
			env.setVariable(SymbolNames.UserEventsDefined, env.lookupVariable(SymbolNames.Segment).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals)).forceAllSolutions();
			((env.lookupVariable(SymbolNames.IsEqual).apply(env.lookupVariable(SymbolNames.VbTypeInfoGetTypeKind).apply(env.lookupVariable(SymbolNames.Skeleton).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons((ActiveXTypeAtoms.IntegerTwo).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).getHead() == (object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE?env.lookupVariable(SymbolNames.ProcessClass).apply(env.lookupVariable(SymbolNames.Skeleton).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals):env.lookupVariable(SymbolNames.ProcessSkeletonElems).apply(env.lookupVariable(SymbolNames.Skeleton).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals))).forceAllSolutions();
			((env.lookupVariable(SymbolNames.ProcessingAGlobalClass).getHead() != (object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE?Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolNames.Put, env.lookupVariable(SymbolNames.ModuleTmpTable)).apply((ActiveXTypeAtoms.ReservedCompound8 != null)?ActiveXTypeAtoms.ReservedCompound8:(ActiveXTypeAtoms.ReservedCompound8 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) ActiveXTypeAtoms.GlobalClassKey, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Kablok.Runtime.evaluator.Globals.TRUE, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals):Zenletia.Kablok.Runtime.evaluator.Globals.TRUE)).forceAllSolutions();
			// hasEventDefinition is TRUE when IsEmpty on CurrentModuleEventDefinition returns
			// FALSE. Only then is UpdatehashMultiple called with four arguments: StringAppend of
			// CurrentModuleName and ActiveXTypeAtoms.EventsKey, then CurrentModuleName, UserTypes
			// and the event table itself.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable hasEventDefinition;
			// IsEmpty is invoked through MUtils.the_sexecuting on the table value with an empty
			// argument list, not looked up as an environment function like IsEqual.
			if ((Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolNames.IsEmpty, env.lookupVariable(SymbolNames.CurrentModuleEventDefinition)).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).getHead() != (object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
			{
				hasEventDefinition = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}
			else
				hasEventDefinition = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			((hasEventDefinition.getHead() == (object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE?Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil:env.lookupVariable(SymbolNames.UpdatehashMultiple).apply(env.lookupVariable(SymbolNames.StringAppend).apply(env.lookupVariable(SymbolNames.CurrentModuleName).crossCons((ActiveXTypeAtoms.EventsKey).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons(env.lookupVariable(SymbolNames.CurrentModuleName).crossCons(env.lookupVariable(SymbolNames.UserTypes).crossCons(env.lookupVariable(SymbolNames.CurrentModuleEventDefinition).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals))).forceAllSolutions();
			// assertion holds an unforced stream from one of three cases and is forced once at the
			// end. The cases are AssertFacts when LoadingUserSkeletons is not FALSE,
			// PuthashMultiple for a global type, and Compound.nil otherwise.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable assertion;
			if ((env.lookupVariable(SymbolNames.LoadingUserSkeletons).getHead() != (object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
				assertion = AssertFacts(env, globals);
			else
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable isGlobalType;
				// The type counts as global when VbTypeInfoIsGlobal of Skeleton differs from
				// ActiveXTypeAtoms.IntegerZero. This test is reached only when
				// LoadingUserSkeletons is FALSE.
				if ((env.lookupVariable(SymbolNames.IsEqual).apply((env.lookupVariable(SymbolNames.VbTypeInfoIsGlobal).apply((env.lookupVariable(SymbolNames.Skeleton).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons((ActiveXTypeAtoms.IntegerZero).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).getHead() != (object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
				{
					isGlobalType = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
				}
				else
					isGlobalType = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
				// For a global type, PuthashMultiple gets ModuleName, CurrentModuleName,
				// LibraryGlobals and TypeType of ModuleName. AssertFacts does the same with
				// UserGlobals instead of LibraryGlobals.
				assertion = (isGlobalType.getHead() == (object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE?Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil:env.lookupVariable(SymbolNames.PuthashMultiple).apply(env.lookupVariable(SymbolNames.ModuleName).crossCons(env.lookupVariable(SymbolNames.CurrentModuleName).crossCons(env.lookupVariable(SymbolNames.LibraryGlobals).crossCons(env.lookupVariable(SymbolNames.TypeType).apply(env.lookupVariable(SymbolNames.ModuleName).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals));
			}
			// This is the single point where whichever case was chosen above actually runs.
			assertion.forceAllSolutions();
			// TmpType is created as nil, after the table writes above.
			env.defineVariable(SymbolNames.TmpType, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
			// The same CurrentLibraryName test as at the start, evaluated again here. When the
			// name differs from ActiveXTypeAtoms.EmptyString, RotateVariables runs, and it must
			// come after every use of CurrentModuleName and ModuleTmpTable above because it
			// overwrites both.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable libraryNameGiven;
			if ((env.lookupVariable(SymbolNames.IsEqual).apply((env.lookupVariable(SymbolNames.CurrentLibraryName).crossCons((ActiveXTypeAtoms.EmptyString).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).getHead() != (object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
			{
				libraryNameGiven = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}
			else
				libraryNameGiven = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			((libraryNameGiven.getHead() == (object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE?Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil:RotateVariables(env, globals))).forceAllSolutions();
			// The setVariable result is returned unforced, and the caller decides when it runs.
			return env.setVariable(SymbolNames.CurrentSubName, env.lookupVariable(SymbolNames.DefaultSubName));
		}
		
		/// <summary>
		/// Restores LocalTypesToBeProcessed and CurrentModuleName from OldTypesToBeProcessed and
		/// OldModuleName. It then moves LibraryTmpTable into ModuleTmpTable and clears
		/// LibraryTmpTable.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RotateVariables(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// When called from ExecuteBody, the two Old variables were defined as nil at its
			// start, so they hold whatever they contain by this point.
			env.setVariable(SymbolNames.LocalTypesToBeProcessed, env.lookupVariable(SymbolNames.OldTypesToBeProcessed)).forceAllSolutions();
			env.setVariable(SymbolNames.CurrentModuleName, env.lookupVariable(SymbolNames.OldModuleName)).forceAllSolutions();
			// ModuleTmpTable must take LibraryTmpTable's value before the next line clears it, and
			// swapping the two lines would leave ModuleTmpTable nil.
			env.setVariable(SymbolNames.ModuleTmpTable, env.lookupVariable(SymbolNames.LibraryTmpTable)).forceAllSolutions();
			// The clearing write is returned unforced. ExecuteBody forces it through
			// forceAllSolutions on the conditional result.
			return env.setVariable(SymbolNames.LibraryTmpTable, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
		}
		
		/// <summary>
		/// Records the current module in ProjectDefinition and the user tables, using ModuleName,
		/// CurrentModuleName, ModuleTmpTable and TypeType of ModuleName. It depends on ExecuteBody
		/// having set all of these first.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AssertFacts(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The first Put stores ModuleName with TRUE and ModuleTmpTable. The second Put stores
			// the same key with FALSE, CurrentModuleName and a type. Both go through
			// MUtils.the_sexecuting on the ProjectDefinition value.
			Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolNames.Put, env.lookupVariable(SymbolNames.ProjectDefinition)).apply(env.lookupVariable(SymbolNames.ModuleName).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Kablok.Runtime.evaluator.Globals.TRUE).crossCons(env.lookupVariable(SymbolNames.ModuleTmpTable).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).forceAllSolutions();
			Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolNames.Put, env.lookupVariable(SymbolNames.ProjectDefinition)).apply(env.lookupVariable(SymbolNames.ModuleName).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE).crossCons(env.lookupVariable(SymbolNames.CurrentModuleName).crossCons(env.lookupVariable(SymbolNames.TypeType).apply(env.lookupVariable(SymbolNames.ModuleName).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).forceAllSolutions();
			// This mirrors the global-type branch of ExecuteBody but targets UserGlobals, with
			// arguments ModuleName, CurrentModuleName, UserGlobals and TypeType of ModuleName.
			env.lookupVariable(SymbolNames.PuthashMultiple).apply(env.lookupVariable(SymbolNames.ModuleName).crossCons(env.lookupVariable(SymbolNames.CurrentModuleName).crossCons(env.lookupVariable(SymbolNames.UserGlobals).crossCons(env.lookupVariable(SymbolNames.TypeType).apply(env.lookupVariable(SymbolNames.ModuleName).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).forceAllSolutions();
			// Unlike the three calls above, this UpdatehashMultiple result is not forced here.
			// ExecuteBody forces it when it forces assertion.
			return env.lookupVariable(SymbolNames.UpdatehashMultiple).apply(env.lookupVariable(SymbolNames.ModuleName).crossCons(env.lookupVariable(SymbolNames.CurrentModuleName).crossCons(env.lookupVariable(SymbolNames.UserTypes).crossCons(env.lookupVariable(SymbolNames.ModuleTmpTable).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
		}
	}
}
