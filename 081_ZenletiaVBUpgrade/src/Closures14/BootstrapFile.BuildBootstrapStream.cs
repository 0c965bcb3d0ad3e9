/*
 * Builds the bootstrap stream for a BootstrapFile from fifty constant definitions plus whatever
 * BuildBootstrapStreamTail returns. Each definition pairs an UpgradeMarker value with a newly
 * constructed closure object that shares the caller's env and globals. DefineEntry resolves the
 * define-constant procedure from the environment and applies it to a two-element list holding the
 * marker and the closure. BuildBootstrapStream collects those results in source order and then
 * chains them onto the tail from last to first, so the finished stream lists the definitions in
 * source order ahead of the tail.
 */
namespace Zenletia.VBUpgrade.Closures14
{
	public partial class BootstrapFile : global::Zenletia.Kablok.Runtime.utils.FileBase
	{
		/// <summary>
		/// The define procedure is applied once per entry as the list is filled, so all fifty calls
		/// run before BuildBootstrapStreamTail is called; moving the tail call above the additions
		/// would change that order of side effects.
		/// </summary>
		public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildBootstrapStream(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Holds the define results in source order so the chaining loop below can walk them
			// backwards.
			var entries = new global::System.Collections.Generic.List<global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable>();
			// Within each closure class the integer argument runs 0 to 3, except that
			// NestedApplyClosure takes 1 to 3 here and PairClosureAtom 0 to 2. The env and globals
			// passed to each constructor are the same ones given to DefineEntry.
			entries.Add(DefineEntry(env, UpgradeMarker.VbrunPrinterPrpsEnvC6, new NestedApplyClosure(1, env, globals), globals));
			entries.Add(DefineEntry(env, UpgradeMarker.VbrunPrinterPrpsEnvC65, new NestedApplyClosure(2, env, globals), globals));
			entries.Add(DefineEntry(env, UpgradeMarker.VbrunPrinterPrpsEnvDl, new NestedApplyClosure(3, env, globals), globals));
			entries.Add(DefineEntry(env, UpgradeMarker.VbrunPrinterPrpsEnvItaly, new PairPathAtom(0, env, globals), globals));
			entries.Add(DefineEntry(env, UpgradeMarker.VbrunPrinterPrpsEnvMonarch, new PairPathAtom(1, env, globals), globals));
			entries.Add(DefineEntry(env, UpgradeMarker.VbrunPrinterPrpsEnvPersonal, new PairPathAtom(2, env, globals), globals));
			entries.Add(DefineEntry(env, UpgradeMarker.VbrunPrinterPrpsESheet, new PairPathAtom(3, env, globals), globals));
			entries.Add(DefineEntry(env, UpgradeMarker.VbrunPrinterPrpsExecutive, new PairAccessorAtom(0, env, globals), globals));
			entries.Add(DefineEntry(env, UpgradeMarker.VbrunPrinterPrpsFanfoldLglGerman, new PairAccessorAtom(1, env, globals), globals));
			entries.Add(DefineEntry(env, UpgradeMarker.VbrunPrinterPrpsFanfoldStdGerman, new PairAccessorAtom(2, env, globals), globals));
			entries.Add(DefineEntry(env, UpgradeMarker.VbrunPrinterPrpsFanfoldUs, new PairAccessorAtom(3, env, globals), globals));
			entries.Add(DefineEntry(env, UpgradeMarker.VbrunPrinterPrpsFolio, new DelayClosure(0, env, globals), globals));
			entries.Add(DefineEntry(env, UpgradeMarker.VbrunPrinterPrpsLedger, new DelayClosure(1, env, globals), globals));
			entries.Add(DefineEntry(env, UpgradeMarker.VbrunPrinterPrpsLegal, new DelayClosure(2, env, globals), globals));
			entries.Add(DefineEntry(env, UpgradeMarker.VbrunPrinterPrpsLetter, new DelayClosure(3, env, globals), globals));
			entries.Add(DefineEntry(env, UpgradeMarker.VbrunPrinterPrpsLetterSmall, new ChainClosure(0, env, globals), globals));
			entries.Add(DefineEntry(env, UpgradeMarker.VbrunPrinterPrpsNote, new ChainClosure(1, env, globals), globals));
			entries.Add(DefineEntry(env, UpgradeMarker.VbrunPrinterPrpsQuarto, new ChainClosure(2, env, globals), globals));
			entries.Add(DefineEntry(env, UpgradeMarker.VbrunPrinterPrpsStatement, new ChainClosure(3, env, globals), globals));
			// From here on the markers come from several UpgradeMarker groups, but each entry is
			// still built the same way and only its position decides where it lands in the stream.
			entries.Add(DefineEntry(env, UpgradeMarker.VbrunPrinterPrpsTabloid, new QuadrantReader(0, env, globals), globals));
			entries.Add(DefineEntry(env, UpgradeMarker.VbrunPrinterPrpsUser, new QuadrantReader(1, env, globals), globals));
			entries.Add(DefineEntry(env, UpgradeMarker.QueryUnloadAppTaskManager, new QuadrantReader(2, env, globals), globals));
			entries.Add(DefineEntry(env, UpgradeMarker.QueryUnloadAppWindows, new QuadrantReader(3, env, globals), globals));
			entries.Add(DefineEntry(env, UpgradeMarker.QueryUnloadFormControlMenu, new FrameSlotReader(0, env, globals), globals));
			entries.Add(DefineEntry(env, UpgradeMarker.QueryUnloadFormMdiForm, new FrameSlotReader(1, env, globals), globals));
			entries.Add(DefineEntry(env, UpgradeMarker.QueryUnloadFormOwner, new FrameSlotReader(2, env, globals), globals));
			entries.Add(DefineEntry(env, UpgradeMarker.QueryUnloadFormCode, new FrameSlotReader(3, env, globals), globals));
			entries.Add(DefineEntry(env, UpgradeMarker.RasterOpDstInvert, new RepeatClosure(0, env, globals), globals));
			entries.Add(DefineEntry(env, UpgradeMarker.RasterOpMergeCopy, new RepeatClosure(1, env, globals), globals));
			entries.Add(DefineEntry(env, UpgradeMarker.RasterOpMergePaint, new RepeatClosure(2, env, globals), globals));
			entries.Add(DefineEntry(env, UpgradeMarker.RasterOpNotSrcCopy, new RepeatClosure(3, env, globals), globals));
			entries.Add(DefineEntry(env, UpgradeMarker.RasterOpNotSrcErase, new SequenceClosure2(0, env, globals), globals));
			entries.Add(DefineEntry(env, UpgradeMarker.RasterOpPatCopy, new SequenceClosure2(1, env, globals), globals));
			entries.Add(DefineEntry(env, UpgradeMarker.RasterOpPatInvert, new SequenceClosure2(2, env, globals), globals));
			entries.Add(DefineEntry(env, UpgradeMarker.RasterOpPatPaint, new SequenceClosure2(3, env, globals), globals));
			entries.Add(DefineEntry(env, UpgradeMarker.RasterOpSrcAnd, new StreamCdrClosure(0, env, globals), globals));
			entries.Add(DefineEntry(env, UpgradeMarker.RasterOpSrcCopy, new StreamCdrClosure(1, env, globals), globals));
			entries.Add(DefineEntry(env, UpgradeMarker.RasterOpSrcErase, new StreamCdrClosure(2, env, globals), globals));
			entries.Add(DefineEntry(env, UpgradeMarker.RasterOpSrcInvert, new StreamCdrClosure(3, env, globals), globals));
			entries.Add(DefineEntry(env, UpgradeMarker.RasterOpSrcPaint, new StreamCarClosure(0, env, globals), globals));
			entries.Add(DefineEntry(env, UpgradeMarker.VbrunScaleModeCentimeters, new StreamCarClosure(1, env, globals), globals));
			entries.Add(DefineEntry(env, UpgradeMarker.VbrunScaleModeCharacters, new StreamCarClosure(2, env, globals), globals));
			entries.Add(DefineEntry(env, UpgradeMarker.VbrunScaleModeContainerPosition, new StreamCarClosure(3, env, globals), globals));
			entries.Add(DefineEntry(env, UpgradeMarker.VbrunScaleModeContainerSize, new ListClosureAtom(0, env, globals), globals));
			entries.Add(DefineEntry(env, UpgradeMarker.VbrunScaleModeHimetric, new ListClosureAtom(1, env, globals), globals));
			entries.Add(DefineEntry(env, UpgradeMarker.VbrunScaleModeInches, new ListClosureAtom(2, env, globals), globals));
			entries.Add(DefineEntry(env, UpgradeMarker.VbrunScaleModeMillimeters, new ListClosureAtom(3, env, globals), globals));
			// PairClosureAtom appears with indices 0 to 2 only, so this last group has three
			// entries rather than four.
			entries.Add(DefineEntry(env, UpgradeMarker.VbrunScaleModePixels, new PairClosureAtom(0, env, globals), globals));
			entries.Add(DefineEntry(env, UpgradeMarker.VbrunScaleModePoints, new PairClosureAtom(1, env, globals), globals));
			entries.Add(DefineEntry(env, UpgradeMarker.VbrunScaleModeTwips, new PairClosureAtom(2, env, globals), globals));

			// The tail is produced only after every definition has been applied, and it ends up as
			// the end of the finished stream.
			global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = BuildBootstrapStreamTail(env, globals);
			// Walking backwards puts each entry ahead of everything already chained. With entries
			// A and B and tail T, i = 1 gives B then T, and i = 0 gives A, B, T, which keeps
			// source order.
			for (int i = entries.Count - 1; i >= 0; i--)
			{
				result = entries[i].crossCons(result);
			}
			// The head of the returned stream is the define result for VbrunPrinterPrpsEnvC6, the
			// first entry added.
			return result;
		}

		/// <summary>
		/// marker and closure arrive typed as object and are cast to Sexp below. A value of any
		/// other type therefore throws InvalidCastException in this method, before the define
		/// procedure is reached.
		/// </summary>
		private static global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineEntry(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, object marker, object closure, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The define procedure is looked up under WellKnownSymbols.DefineConstant on every
			// call rather than once. Its argument list is built inside out: closure is consed onto
			// nil, then marker onto that, giving the list (marker closure). The null second
			// argument and globals go to apply unchanged, and apply's result is what the caller
			// chains into the stream.
			return env.lookupVariable(WellKnownSymbols.DefineConstant).apply(((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)marker).crossCons(((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)closure).crossCons((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
		}
	}
}
