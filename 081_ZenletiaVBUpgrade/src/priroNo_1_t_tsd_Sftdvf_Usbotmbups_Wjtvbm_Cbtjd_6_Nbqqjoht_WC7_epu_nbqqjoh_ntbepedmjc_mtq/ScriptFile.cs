/*
 * Builds and runs a script in the Kablok runtime that defines a series of keyed entries in an
 * environment and then evaluates a further script. initialize first runs the prelude. It then
 * collects define results of three kinds: closures built from indexed helper objects, references
 * wrapped around one-element lists cached in static slots of SstabConstantMappings, and constants
 * whose reference form a match test picks for each entry. Those results are chained in list order
 * in front of BuildScript's output, passed to the prelude's sequence function, and forced. Cached,
 * DefineClosure, DefineValue and DefineReference are static helpers, while DefineConstant and
 * IsUnmatched use this instance as the callback target of the match step.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_ntbepedmjc_mtq {
using System.Collections.Generic;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

[System.Serializable]
public partial class ScriptFile :  Zenletia.Kablok.Runtime.utils.FileBase
{
	/// <summary>
	/// Returns 1 whenever it completes; a failure in any runtime call propagates out instead.
	/// Entries appear in the final script in the same order they are added to items.
	/// </summary>
	public int initialize(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		// The prelude is forced to produce all of its solutions before any PreludeNames symbol is
		// read from env below.
		this.DefinePreludeAndRun( env,  globals).forceAllSolutions();
		Flowable sequence = env.lookupVariable(PreludeNames.SequenceSymbol);
		List<Flowable> items = new List<Flowable>();
		// The first element of the script is the value bound to the sequence head symbol, ahead of
		// every define result.
		items.Add(env.lookupVariable(PreludeNames.SequenceHeadSymbol));
		// Closure entries hand define a helper object built from an index plus env and globals;
		// DefineClosure wraps the key and that object into a two-element list.
		items.Add(DefineClosure(globals, env.lookupVariable(PreludeNames.DefineSymbol), SstabConstantMappings.ColumnWidthKey, (Sexp)new ExpressionCheckClosure(3, env, globals)));
		items.Add(DefineClosure(globals, env.lookupVariable(PreludeNames.DefineSymbol), SstabConstantMappings.ColumnHeightKey, (Sexp)new QueryClosure2(0, env, globals)));
		// Reference entries apply the property or qualified reference function to a one-element
		// list held in a static PendingCompound slot, so the list for each key is built on the
		// first initialize call and reused by later ones.
		items.Add(DefineReference(globals, env.lookupVariable(PreludeNames.DefineSymbol), SstabConstantMappings.DataGridDataSourceKey, env.lookupVariable(PreludeNames.PropertyReferenceSymbol), ref SstabConstantMappings.PendingCompound160, SstabConstantMappings.DataSourceKey));
		items.Add(DefineReference(globals, env.lookupVariable(PreludeNames.DefineSymbol), SstabConstantMappings.AdDoMoveFirstLibKey, env.lookupVariable(PreludeNames.QualifiedReferenceSymbol), ref SstabConstantMappings.PendingCompound159, SstabConstantMappings.Vb6AdodcAdDoMoveFirstKey));
		items.Add(DefineReference(globals, env.lookupVariable(PreludeNames.DefineSymbol), SstabConstantMappings.AdStayBofLibKey, env.lookupVariable(PreludeNames.QualifiedReferenceSymbol), ref SstabConstantMappings.PendingCompound158, SstabConstantMappings.Vb6AdodcAdStayBofKey));
		items.Add(DefineReference(globals, env.lookupVariable(PreludeNames.DefineSymbol), SstabConstantMappings.AdDoMoveLastLibKey, env.lookupVariable(PreludeNames.QualifiedReferenceSymbol), ref SstabConstantMappings.PendingCompound157, SstabConstantMappings.Vb6AdodcAdDoMoveLastKey));
		items.Add(DefineReference(globals, env.lookupVariable(PreludeNames.DefineSymbol), SstabConstantMappings.AdStayEofLibKey, env.lookupVariable(PreludeNames.QualifiedReferenceSymbol), ref SstabConstantMappings.PendingCompound156, SstabConstantMappings.Vb6AdodcAdStayEofKey));
		items.Add(DefineReference(globals, env.lookupVariable(PreludeNames.DefineSymbol), SstabConstantMappings.AdDoAddNewLibKey, env.lookupVariable(PreludeNames.QualifiedReferenceSymbol), ref SstabConstantMappings.PendingCompound155, SstabConstantMappings.Vb6AdodcAdDoAddNewKey));
		items.Add(DefineReference(globals, env.lookupVariable(PreludeNames.DefineSymbol), SstabConstantMappings.AdHorizontalLibKey, env.lookupVariable(PreludeNames.QualifiedReferenceSymbol), ref SstabConstantMappings.PendingCompound154, SstabConstantMappings.Vb6AdodcAdHorizontalKey));
		items.Add(DefineReference(globals, env.lookupVariable(PreludeNames.DefineSymbol), SstabConstantMappings.AdVerticalLibKey, env.lookupVariable(PreludeNames.QualifiedReferenceSymbol), ref SstabConstantMappings.PendingCompound153, SstabConstantMappings.Vb6AdodcAdVerticalKey));
		// Each constant carries its own call id, which IsUnmatched passes to the match callback;
		// the outcome for that id decides whether the qualified slot and key or the plain slot and
		// key supply the reference.
		items.Add(this.DefineConstant(env, globals, SstabConstantMappings.AdConnectTypeUnknownLibKey, 1, ref SstabConstantMappings.PendingCompound151, SstabConstantMappings.AdConnectTypeUnknownQualifiedKey, ref SstabConstantMappings.PendingCompound152, SstabConstantMappings.AdConnectTypeUnknownKey));
		items.Add(this.DefineConstant(env, globals, SstabConstantMappings.AdConnectTypeOledbLibKey, 3, ref SstabConstantMappings.PendingCompound149, SstabConstantMappings.AdConnectTypeOledbQualifiedKey, ref SstabConstantMappings.PendingCompound150, SstabConstantMappings.AdConnectTypeOledbKey));
		items.Add(this.DefineConstant(env, globals, SstabConstantMappings.AdConnectTypeOledbFileLibKey, 5, ref SstabConstantMappings.PendingCompound147, SstabConstantMappings.AdConnectTypeOledbFileQualifiedKey, ref SstabConstantMappings.PendingCompound148, SstabConstantMappings.AdConnectTypeOledbFileKey));
		items.Add(this.DefineConstant(env, globals, SstabConstantMappings.AdConnectTypeOdbcLibKey, 7, ref SstabConstantMappings.PendingCompound145, SstabConstantMappings.AdConnectTypeOdbcQualifiedKey, ref SstabConstantMappings.PendingCompound146, SstabConstantMappings.AdConnectTypeOdbcKey));
		items.Add(this.DefineConstant(env, globals, SstabConstantMappings.ErrAdodcErrorInfoLibKey, 9, ref SstabConstantMappings.PendingCompound143, SstabConstantMappings.ErrAdodcErrorInfoQualifiedKey, ref SstabConstantMappings.PendingCompound144, SstabConstantMappings.ErrAdodcErrorInfoKey));
		items.Add(this.DefineConstant(env, globals, SstabConstantMappings.ErrAdodcSetModeLibKey, 11, ref SstabConstantMappings.PendingCompound141, SstabConstantMappings.ErrAdodcSetModeQualifiedKey, ref SstabConstantMappings.PendingCompound142, SstabConstantMappings.ErrAdodcSetModeKey));
		items.Add(this.DefineConstant(env, globals, SstabConstantMappings.ErrAdodcSetConnectTimeoutLibKey, 13, ref SstabConstantMappings.PendingCompound139, SstabConstantMappings.ErrAdodcSetConnectTimeoutQualifiedKey, ref SstabConstantMappings.PendingCompound140, SstabConstantMappings.ErrAdodcSetConnectTimeoutKey));
		items.Add(this.DefineConstant(env, globals, SstabConstantMappings.ErrAdodcSetCursorLocationLibKey, 15, ref SstabConstantMappings.PendingCompound137, SstabConstantMappings.ErrAdodcSetCursorLocationQualifiedKey, ref SstabConstantMappings.PendingCompound138, SstabConstantMappings.ErrAdodcSetCursorLocationKey));
		items.Add(this.DefineConstant(env, globals, SstabConstantMappings.ErrAdodcSetCommandTimeoutLibKey, 17, ref SstabConstantMappings.PendingCompound135, SstabConstantMappings.ErrAdodcSetCommandTimeoutQualifiedKey, ref SstabConstantMappings.PendingCompound136, SstabConstantMappings.ErrAdodcSetCommandTimeoutKey));
		items.Add(this.DefineConstant(env, globals, SstabConstantMappings.ErrAdodcSetCacheSizeLibKey, 19, ref SstabConstantMappings.PendingCompound133, SstabConstantMappings.ErrAdodcSetCacheSizeQualifiedKey, ref SstabConstantMappings.PendingCompound134, SstabConstantMappings.ErrAdodcSetCacheSizeKey));
		items.Add(this.DefineConstant(env, globals, SstabConstantMappings.ErrAdodcSetMaxRecordsLibKey, 21, ref SstabConstantMappings.PendingCompound131, SstabConstantMappings.ErrAdodcSetMaxRecordsQualifiedKey, ref SstabConstantMappings.PendingCompound132, SstabConstantMappings.ErrAdodcSetMaxRecordsKey));
		items.Add(this.DefineConstant(env, globals, SstabConstantMappings.AdOpenKeysetLibKey, 23, ref SstabConstantMappings.PendingCompound129, SstabConstantMappings.AdOpenKeysetQualifiedKey, ref SstabConstantMappings.PendingCompound130, SstabConstantMappings.AdOpenKeysetKey));
		items.Add(this.DefineConstant(env, globals, SstabConstantMappings.AdOpenDynamicLibKey, 25, ref SstabConstantMappings.PendingCompound127, SstabConstantMappings.AdOpenDynamicQualifiedKey, ref SstabConstantMappings.PendingCompound128, SstabConstantMappings.AdOpenDynamicKey));
		items.Add(this.DefineConstant(env, globals, SstabConstantMappings.AdOpenStaticLibKey, 27, ref SstabConstantMappings.PendingCompound125, SstabConstantMappings.AdOpenStaticQualifiedKey, ref SstabConstantMappings.PendingCompound126, SstabConstantMappings.AdOpenStaticKey));
		items.Add(DefineClosure(globals, env.lookupVariable(PreludeNames.DefineSymbol), SstabConstantMappings.AdodcCursorLocationKey, (Sexp)new QueryClosure2(1, env, globals)));
		items.Add(DefineClosure(globals, env.lookupVariable(PreludeNames.DefineSymbol), SstabConstantMappings.AdodcCursorTypeKey, (Sexp)new QueryClosure2(2, env, globals)));
		items.Add(DefineClosure(globals, env.lookupVariable(PreludeNames.DefineSymbol), SstabConstantMappings.AdodcLockTypeKey, (Sexp)new QueryClosure2(3, env, globals)));
		items.Add(DefineClosure(globals, env.lookupVariable(PreludeNames.DefineSymbol), SstabConstantMappings.AdodcCommandTypeKey, (Sexp)new QueryClosure(0, env, globals)));
		items.Add(DefineClosure(globals, env.lookupVariable(PreludeNames.DefineSymbol), SstabConstantMappings.AdodcBofActionKey, (Sexp)new QueryClosure(1, env, globals)));
		items.Add(DefineClosure(globals, env.lookupVariable(PreludeNames.DefineSymbol), SstabConstantMappings.AdodcEofActionKey, (Sexp)new QueryClosure(2, env, globals)));
		items.Add(DefineClosure(globals, env.lookupVariable(PreludeNames.DefineSymbol), SstabConstantMappings.AdodcOrientationKey, (Sexp)new QueryClosure(3, env, globals)));
		// Unlike DefineReference, the property reference here receives a freshly built two-element
		// list on every call: the text key followed by the result of applying the caption value
		// function to an empty list. No caching slot is involved.
		items.Add(DefineValue(globals, env.lookupVariable(PreludeNames.DefineSymbol), SstabConstantMappings.AdodcCaptionKey, env.lookupVariable(PreludeNames.PropertyReferenceSymbol).apply(((Sexp)SstabConstantMappings.TextKey).crossCons(env.lookupVariable(PreludeNames.CaptionValueSymbol).apply((Compound)Compound.nil, (Flowable)null, globals).crossCons((Flowable)Compound.nil)), (Flowable)null, globals)));
		items.Add(DefineValue(globals, env.lookupVariable(PreludeNames.DefineSymbol), SstabConstantMappings.AdodcVisibleKey, env.lookupVariable(PreludeNames.PropertyReferenceSymbol).apply(((Sexp)SstabConstantMappings.VisibleKey).crossCons(env.lookupVariable(PreludeNames.VisibleValueSymbol).apply((Compound)Compound.nil, (Flowable)null, globals).crossCons((Flowable)Compound.nil)), (Flowable)null, globals)));
		items.Add(this.DefineConstant(env, globals, SstabConstantMappings.AdUseServerLibKey, 29, ref SstabConstantMappings.PendingCompound107, SstabConstantMappings.AdUseServerQualifiedKey, ref SstabConstantMappings.PendingCompound108, SstabConstantMappings.AdUseServerKey));
		items.Add(this.DefineConstant(env, globals, SstabConstantMappings.AdUseClientLibKey, 31, ref SstabConstantMappings.PendingCompound105, SstabConstantMappings.AdUseClientQualifiedKey, ref SstabConstantMappings.PendingCompound106, SstabConstantMappings.AdUseClientKey));
		items.Add(this.DefineConstant(env, globals, SstabConstantMappings.AdCmdUnknownLibKey, 33, ref SstabConstantMappings.PendingCompound103, SstabConstantMappings.AdCmdUnknownQualifiedKey, ref SstabConstantMappings.PendingCompound104, SstabConstantMappings.AdCmdUnknownKey));
		items.Add(this.DefineConstant(env, globals, SstabConstantMappings.AdCmdTextLibKey, 35, ref SstabConstantMappings.PendingCompound101, SstabConstantMappings.AdCmdTextQualifiedKey, ref SstabConstantMappings.PendingCompound102, SstabConstantMappings.AdCmdTextKey));
		items.Add(this.DefineConstant(env, globals, SstabConstantMappings.AdCmdTableLibKey, 37, ref SstabConstantMappings.PendingCompound099, SstabConstantMappings.AdCmdTableQualifiedKey, ref SstabConstantMappings.PendingCompound100, SstabConstantMappings.AdCmdTableKey));
		items.Add(this.DefineConstant(env, globals, SstabConstantMappings.AdCmdStoredProcLibKey, 39, ref SstabConstantMappings.PendingCompound097, SstabConstantMappings.AdCmdStoredProcQualifiedKey, ref SstabConstantMappings.PendingCompound098, SstabConstantMappings.AdCmdStoredProcKey));
		// Simple references follow the same cached one-element list pattern, using
		// SimpleReferenceSymbol instead of the property or qualified reference function.
		items.Add(DefineReference(globals, env.lookupVariable(PreludeNames.DefineSymbol), SstabConstantMappings.AppearanceQualifiedKey, env.lookupVariable(PreludeNames.SimpleReferenceSymbol), ref SstabConstantMappings.PendingCompound096, SstabConstantMappings.AppearanceKey));
		items.Add(DefineReference(globals, env.lookupVariable(PreludeNames.DefineSymbol), SstabConstantMappings.IsolationLevelQualifiedKey, env.lookupVariable(PreludeNames.SimpleReferenceSymbol), ref SstabConstantMappings.PendingCompound095, SstabConstantMappings.IsolationLevelKey));
		// SlotLiteral entries are defined as closures in the same way as the query closures, each
		// with its own index.
		items.Add(DefineClosure(globals, env.lookupVariable(PreludeNames.DefineSymbol), SstabConstantMappings.PasswordQualifiedKey, (Sexp)new SlotLiteral(0, env, globals)));
		items.Add(DefineReference(globals, env.lookupVariable(PreludeNames.DefineSymbol), SstabConstantMappings.RecordsetQualifiedKey, env.lookupVariable(PreludeNames.PropertyReferenceSymbol), ref SstabConstantMappings.PendingCompound093, SstabConstantMappings.RecordsetKey));
		items.Add(DefineClosure(globals, env.lookupVariable(PreludeNames.DefineSymbol), SstabConstantMappings.VbUpdateWhenPropertyChangesQualifiedKey, (Sexp)new SlotLiteral(1, env, globals)));
		items.Add(DefineClosure(globals, env.lookupVariable(PreludeNames.DefineSymbol), SstabConstantMappings.VbUsePropertyAttributesQualifiedKey, (Sexp)new SlotLiteral(2, env, globals)));
		items.Add(DefineClosure(globals, env.lookupVariable(PreludeNames.DefineSymbol), SstabConstantMappings.VbUpdateWhenRowChangesQualifiedKey, (Sexp)new SlotLiteral(3, env, globals)));
		items.Add(DefineReference(globals, env.lookupVariable(PreludeNames.DefineSymbol), SstabConstantMappings.DragModeQualifiedKey, env.lookupVariable(PreludeNames.SimpleReferenceSymbol), ref SstabConstantMappings.PendingCompound082, SstabConstantMappings.DragModeKey));
		// The list is built from the back. With items a, b, c and tail T, this line gives c::T,
		// and the loop then yields b::c::T and a::b::c::T, so the define results stay in insertion
		// order ahead of BuildScript's output. items.Count is at least 1 here because the head
		// item is always added.
		var script = items[items.Count - 1].crossCons(this.BuildScript(env, globals));
		for (int index = items.Count - 2; index >= 0; index--)
			script = items[index].crossCons(script);
		// The whole chain is passed to the sequence function and forced, so all of its solutions
		// are produced before initialize returns.
		sequence.apply(script, (Flowable)null, globals).forceAllSolutions();
		return 1;
	}

	/// <summary>
	/// Lazily fills a ref slot with the one-element list (item) on first use and returns that same
	/// Compound on later calls. The null check casts to object so it tests reference identity
	/// rather than any overloaded equality. Once the slot is set, any item passed for it is
	/// ignored.
	/// </summary>
	private static Compound Cached(ref Compound slot, StringAtom item)
	{
		if ((object)slot == null)
			slot = new Compound((Sexp)item, (Compound)Compound.nil);
		return slot;
	}

	/// <summary>
	/// Applies define to the two-element list (key closure), passing null and globals, and returns
	/// the resulting Flowable without forcing it.
	/// </summary>
	private static Flowable DefineClosure(Globals globals, Flowable define, StringAtom key, Sexp closure)
	{
		return define.apply(((Sexp)key).crossCons(closure.crossCons((Flowable)Compound.nil)), (Flowable)null, globals);
	}

	/// <summary>
	/// Same shape as DefineClosure, except that the value is an already computed Flowable rather
	/// than a Sexp closure.
	/// </summary>
	private static Flowable DefineValue(Globals globals, Flowable define, StringAtom key, Flowable value)
	{
		return define.apply(((Sexp)key).crossCons(value.crossCons((Flowable)Compound.nil)), (Flowable)null, globals);
	}

	/// <summary>
	/// Applies reference to the cached list in slot, creating it from item if the slot is still
	/// null, and defines key as the result. The slot is shared by every call made for the same
	/// mapping.
	/// </summary>
	private static Flowable DefineReference(Globals globals, Flowable define, StringAtom key, Flowable reference, ref Compound slot, StringAtom item)
	{
		return DefineValue(globals, define, key, reference.apply(Cached(ref slot, item), (Flowable)null, globals));
	}

	/// <summary>
	/// Defines libraryKey as a reference whose form depends on IsUnmatched. When it reports true,
	/// QualifiedReferenceSymbol is applied to the cached (qualifiedKey) list; otherwise
	/// SimpleReferenceSymbol is applied to the cached (plainKey) list. Only the chosen slot is
	/// filled, so the slot of a branch that is never taken stays null.
	/// </summary>
	private Flowable DefineConstant(Environment env, Globals globals, StringAtom libraryKey, int callId, ref Compound qualifiedSlot, StringAtom qualifiedKey, ref Compound plainSlot, StringAtom plainKey)
	{
		Flowable define = env.lookupVariable(PreludeNames.DefineSymbol);
		Flowable reference;
		if (this.IsUnmatched(env, globals, callId))
			reference = env.lookupVariable(PreludeNames.QualifiedReferenceSymbol).apply(Cached(ref qualifiedSlot, qualifiedKey), (Flowable)null, globals);
		else
			reference = env.lookupVariable(PreludeNames.SimpleReferenceSymbol).apply(Cached(ref plainSlot, plainKey), (Flowable)null, globals);
		return DefineValue(globals, define, libraryKey, reference);
	}

	/// <summary>
	/// Runs the matcher for MatchPattern against the value of the match target symbol, applied to a
	/// one-element list holding the match argument's value, then flatmaps its results through a
	/// callback on this instance identified by callId. The match is run again on every call;
	/// nothing is kept between constants.
	/// </summary>
	private bool IsUnmatched(Environment env, Globals globals, int callId)
	{
		Flowable matches = MUtils.the_sexecuting(PreludeNames.MatchPattern, env.lookupVariable(PreludeNames.MatchTargetSymbol)).apply(env.lookupVariable(PreludeNames.MatchArgumentSymbol).crossCons((Flowable)Compound.nil), (Flowable)null, globals);
		// The callback receives env and globals packed into an object array, in that order.
		object[] arguments = new object[] { env, globals };
		Flowable unmatched;
		// Only the head of the flatmapped results is examined, and it is compared by reference to
		// Globals.FALSE. Any head other than FALSE sets unmatched to FALSE, while a FALSE head
		// sets it to TRUE.
		if ((object)matches.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, callId, arguments)).getHead() != (object)Globals.FALSE)
			unmatched = Globals.FALSE;
		else
			unmatched = Globals.TRUE;
		// The chosen TRUE or FALSE value becomes a bool by comparing its head by reference against
		// Globals.FALSE.
		return (object)unmatched.getHead() != (object)Globals.FALSE;
	}
}
}
