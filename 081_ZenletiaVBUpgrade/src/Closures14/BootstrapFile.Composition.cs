/*
 * Builds a chain of fifty key/value entries in front of whatever Evaluate produces for the same
 * environment. ComposeFlow makes each entry with MapEntry, then links them onto the Evaluate
 * result. MapEntry looks up two functions in the environment, EntryBuilder and ValueWrapper. It
 * wraps each marker value through ValueWrapper and hands the key plus the wrapped value to
 * EntryBuilder. The one-element argument list for each value is kept in a field of UpgradeMarker,
 * so it is built once and then reused on every later composition.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.VBUpgrade.Closures14
{
	public partial class BootstrapFile : FileBase
	{
		/// <summary>
		/// Every MapEntry call runs before Evaluate. Any environment lookup or builder side effect
		/// therefore happens first, in array order.
		/// </summary>
		public Flowable ComposeFlow(Environment env, Globals globals)
		{
			// The array order is the order the entries appear in the final chain. Each entry pairs
			// a key with its own PendingCompound field and value, so a reordered line must keep
			// its field with it. The field numbers count down from 162 to 113, one per entry.
			Flowable[] entries =
			{
				MapEntry(env, globals, UpgradeMarker.VbrunMousePointerCustom, ref UpgradeMarker.PendingCompound162, UpgradeMarker.MousePointerCustom),
				MapEntry(env, globals, UpgradeMarker.VbrunOldLinkModeCold, ref UpgradeMarker.PendingCompound161, UpgradeMarker.ColdLinkMode),
				MapEntry(env, globals, UpgradeMarker.VbrunOldLinkModeHot, ref UpgradeMarker.PendingCompound160, UpgradeMarker.HotLinkMode),
				MapEntry(env, globals, UpgradeMarker.VbrunOldLinkModeServer, ref UpgradeMarker.PendingCompound159, UpgradeMarker.ServerLinkMode),
				MapEntry(env, globals, UpgradeMarker.VbrunOleActivateAuto, ref UpgradeMarker.PendingCompound158, UpgradeMarker.OleActivateAuto),
				MapEntry(env, globals, UpgradeMarker.VbrunOleActivateDoubleclick, ref UpgradeMarker.PendingCompound157, UpgradeMarker.OleActivateDoubleclick),
				MapEntry(env, globals, UpgradeMarker.VbrunOleActivateGetFocus, ref UpgradeMarker.PendingCompound156, UpgradeMarker.OleActivateGetFocus),
				MapEntry(env, globals, UpgradeMarker.VbrunOleActivateManual, ref UpgradeMarker.PendingCompound155, UpgradeMarker.OleActivateManual),
				MapEntry(env, globals, UpgradeMarker.VbrunOleAutomatic, ref UpgradeMarker.PendingCompound154, UpgradeMarker.OleAutomatic),
				MapEntry(env, globals, UpgradeMarker.VbrunOleChanged, ref UpgradeMarker.PendingCompound153, UpgradeMarker.OleChanged),
				MapEntry(env, globals, UpgradeMarker.VbrunOleClosed, ref UpgradeMarker.PendingCompound152, UpgradeMarker.OleClosed),
				MapEntry(env, globals, UpgradeMarker.VbrunOleDiscardUndoState, ref UpgradeMarker.PendingCompound151, UpgradeMarker.OleDiscardUndoState),
				MapEntry(env, globals, UpgradeMarker.VbrunOleDisplayContent, ref UpgradeMarker.PendingCompound150, UpgradeMarker.OleDisplayContent),
				MapEntry(env, globals, UpgradeMarker.VbrunOleDisplayIcon, ref UpgradeMarker.PendingCompound149, UpgradeMarker.OleDisplayIcon),
				MapEntry(env, globals, UpgradeMarker.VbrunOleEither, ref UpgradeMarker.PendingCompound148, UpgradeMarker.OleEither),
				MapEntry(env, globals, UpgradeMarker.VbrunOleEmbedded, ref UpgradeMarker.PendingCompound147, UpgradeMarker.OleEmbedded),
				MapEntry(env, globals, UpgradeMarker.VbrunOleFlagChecked, ref UpgradeMarker.PendingCompound146, UpgradeMarker.OleFlagChecked),
				MapEntry(env, globals, UpgradeMarker.VbrunOleFlagDisabled, ref UpgradeMarker.PendingCompound145, UpgradeMarker.OleFlagDisabled),
				MapEntry(env, globals, UpgradeMarker.VbrunOleFlagGrayed, ref UpgradeMarker.PendingCompound144, UpgradeMarker.OleFlagGrayed),
				MapEntry(env, globals, UpgradeMarker.VbrunOleFlagSeparator, ref UpgradeMarker.PendingCompound143, UpgradeMarker.OleFlagSeparator),
				MapEntry(env, globals, UpgradeMarker.VbrunOleFrozen, ref UpgradeMarker.PendingCompound142, UpgradeMarker.OleFrozen),
				MapEntry(env, globals, UpgradeMarker.VbrunOleHide, ref UpgradeMarker.PendingCompound141, UpgradeMarker.OleHide),
				MapEntry(env, globals, UpgradeMarker.VbrunOleInPlaceActivate, ref UpgradeMarker.PendingCompound140, UpgradeMarker.OleInPlaceActivate),
				MapEntry(env, globals, UpgradeMarker.VbrunOleLinked, ref UpgradeMarker.PendingCompound139, UpgradeMarker.OleLinked),
				MapEntry(env, globals, UpgradeMarker.VbrunOleManual, ref UpgradeMarker.PendingCompound138, UpgradeMarker.OleManual),
				MapEntry(env, globals, UpgradeMarker.VbrunOleMiscFlagDisableInPlace, ref UpgradeMarker.PendingCompound137, UpgradeMarker.OleMiscFlagDisableInPlace),
				MapEntry(env, globals, UpgradeMarker.VbrunOleMiscFlagMemStorage, ref UpgradeMarker.PendingCompound136, UpgradeMarker.OleMiscFlagMemStorage),
				MapEntry(env, globals, UpgradeMarker.VbrunOleNone, ref UpgradeMarker.PendingCompound135, UpgradeMarker.OleNone),
				MapEntry(env, globals, UpgradeMarker.VbrunOleOpen, ref UpgradeMarker.PendingCompound134, UpgradeMarker.OleOpen),
				MapEntry(env, globals, UpgradeMarker.VbrunOlePrimary, ref UpgradeMarker.PendingCompound133, UpgradeMarker.OlePrimary),
				MapEntry(env, globals, UpgradeMarker.VbrunOleRenamed, ref UpgradeMarker.PendingCompound132, UpgradeMarker.OleRenamed),
				MapEntry(env, globals, UpgradeMarker.VbrunOleSaved, ref UpgradeMarker.PendingCompound131, UpgradeMarker.OleSaved),
				MapEntry(env, globals, UpgradeMarker.VbrunOleShow, ref UpgradeMarker.PendingCompound130, UpgradeMarker.OleShow),
				MapEntry(env, globals, UpgradeMarker.VbrunOleSizeAutoSize, ref UpgradeMarker.PendingCompound129, UpgradeMarker.OleSizeAutoSize),
				MapEntry(env, globals, UpgradeMarker.VbrunOleSizeClip, ref UpgradeMarker.PendingCompound128, UpgradeMarker.OleSizeClip),
				MapEntry(env, globals, UpgradeMarker.VbrunOleSizeStretch, ref UpgradeMarker.PendingCompound127, UpgradeMarker.OleSizeStretch),
				MapEntry(env, globals, UpgradeMarker.VbrunOleSizeZoom, ref UpgradeMarker.PendingCompound126, UpgradeMarker.OleSizeZoom),
				MapEntry(env, globals, UpgradeMarker.VbrunOleUiActivate, ref UpgradeMarker.PendingCompound125, UpgradeMarker.OleUiActivate),
				MapEntry(env, globals, UpgradeMarker.VbrunOleDragAutomatic, ref UpgradeMarker.PendingCompound124, UpgradeMarker.OleDragAutomatic),
				MapEntry(env, globals, UpgradeMarker.VbrunOleDragManual, ref UpgradeMarker.PendingCompound123, UpgradeMarker.OleDragManual),
				MapEntry(env, globals, UpgradeMarker.VbrunOleDropAutomatic, ref UpgradeMarker.PendingCompound122, UpgradeMarker.OleDropAutomatic),
				MapEntry(env, globals, UpgradeMarker.VbrunOleDropManual, ref UpgradeMarker.PendingCompound121, UpgradeMarker.OleDropManual),
				MapEntry(env, globals, UpgradeMarker.VbrunOleDropNone, ref UpgradeMarker.PendingCompound120, UpgradeMarker.OleDropNone),
				MapEntry(env, globals, UpgradeMarker.VbrunPaletteModeContainer, ref UpgradeMarker.PendingCompound119, UpgradeMarker.PaletteModeContainer),
				MapEntry(env, globals, UpgradeMarker.VbrunPaletteModeCustom, ref UpgradeMarker.PendingCompound118, UpgradeMarker.PaletteModeCustom),
				MapEntry(env, globals, UpgradeMarker.VbrunPaletteModeHalftone, ref UpgradeMarker.PendingCompound117, UpgradeMarker.PaletteModeHalftone),
				MapEntry(env, globals, UpgradeMarker.VbrunPaletteModeNone, ref UpgradeMarker.PendingCompound116, UpgradeMarker.PaletteModeNone),
				MapEntry(env, globals, UpgradeMarker.VbrunPaletteModeObject, ref UpgradeMarker.PendingCompound115, UpgradeMarker.PaletteModeObject),
				MapEntry(env, globals, UpgradeMarker.VbrunPaletteModeUseZOrder, ref UpgradeMarker.PendingCompound114, UpgradeMarker.PaletteModeUseZOrder),
				MapEntry(env, globals, UpgradeMarker.VbrunParentExtender, ref UpgradeMarker.PendingCompound113, UpgradeMarker.ParentExtender)
			};
			// The Evaluate result becomes the tail that every entry is attached in front of.
			Flowable result = Evaluate(env, globals);
			// The loop walks backward so the last entry is attached first and entries[0] ends up
			// outermost. With entries A, B, C and tail T, it builds C on T, then B on that, then
			// A. The walk-through order is A, B, C, T.
			for (int index = entries.Length - 1; index >= 0; index--)
			{
				// Each step replaces result, so the chain grows by one entry per pass, fifty in
				// all.
				result = entries[index].crossCons(result);
			}
			// The returned chain holds the fifty entries ahead of the Evaluate output. No entries
			// are dropped or merged when keys repeat.
			return result;
		}

		/// <summary>
		/// The cache is passed by ref so the first call can store the new Compound back into the
		/// caller's field. Because the field lives on UpgradeMarker, every BootstrapFile
		/// composition shares it.
		/// </summary>
		private static Flowable MapEntry(Environment env, Globals globals, StringAtom key, ref Compound cache, StringAtom value)
		{
			// Both functions are looked up again on every call, so each entry uses whatever
			// binding env holds at that moment.
			Flowable entryBuilder = env.lookupVariable(WellKnownSymbols.EntryBuilder);
			Flowable valueWrapper = env.lookupVariable(WellKnownSymbols.ValueWrapper);
			// On the first call cache is null, so a one-element list holding value is created and
			// stored. Every later call reuses that same list instead of allocating a new one.
			Compound quoted = cache ?? (cache = new Compound(value, Compound.nil));
			// ValueWrapper is applied to the cached list as its argument list, with null for the
			// second argument. Its result is then placed after key in a two-element list (key,
			// wrapped), which becomes EntryBuilder's arguments. For VbrunOleNone this gives
			// EntryBuilder(VbrunOleNone, ValueWrapper(OleNone)).
			return entryBuilder.apply(key.crossCons(valueWrapper.apply(quoted, null, globals).crossCons(Compound.nil)), null, globals);
		}
	}
}
