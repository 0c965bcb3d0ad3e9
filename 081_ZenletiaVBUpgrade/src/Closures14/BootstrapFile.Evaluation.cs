/*
 * Builds the evaluation result for a bootstrap file by placing fifty constant mappings ahead of
 * the file's own evaluated chain. Each mapping pairs a StringAtom name from UpgradeMarker with a
 * replacement constant. The constant is wrapped in a one-element Compound and passed to the
 * function bound to WellKnownSymbols.ResolveSymbol, then the name and the resolved value go to the
 * function bound to WellKnownSymbols.MapSymbol. The wrapped constants are cached in static
 * UpgradeMarker.PendingCompound fields, so they are built once and shared by later calls. All
 * mapping calls run, in listed order, before EvaluateFile is called.
 */
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
namespace Zenletia.VBUpgrade.Closures14
{
	public partial class BootstrapFile
	: FileBase
	{
		/// <summary>
		/// Requires env to already bind both WellKnownSymbols.MapSymbol and
		/// WellKnownSymbols.ResolveSymbol, because every entry looks them up before EvaluateFile
		/// runs. The returned Flowable starts from EvaluateFile's result and is extended by one
		/// crossCons per entry.
		/// </summary>
		public Flowable EvaluateChain(Environment 
			env
			, Globals 
			globals)
		{
			// The array initializer evaluates its elements left to right, so the resolver and
			// mapping functions are invoked once per entry in this order. Each second argument
			// uses ?? with an assignment. On the first call the PendingCompound field is null, so
			// QuoteMappedConstant builds the list and stores it. On later calls the stored list is
			// passed as it is, so every call sees the same Compound instance for a given constant.
			// The field numbers run from 312 down to 263, one per entry.
			Flowable[] entries =
			{
				MapVbrunConstant(env, globals, UpgradeMarker.VbrunDataActionMoveLast, UpgradeMarker.PendingCompound312 ?? (UpgradeMarker.PendingCompound312 = QuoteMappedConstant(UpgradeMarker.DataActionMoveLast))),
				MapVbrunConstant(env, globals, UpgradeMarker.VbrunDataActionMoveNext, UpgradeMarker.PendingCompound311 ?? (UpgradeMarker.PendingCompound311 = QuoteMappedConstant(UpgradeMarker.DataActionMoveNext))),
				MapVbrunConstant(env, globals, UpgradeMarker.VbrunDataActionMovePrevious, UpgradeMarker.PendingCompound310 ?? (UpgradeMarker.PendingCompound310 = QuoteMappedConstant(UpgradeMarker.DataActionMovePrevious))),
				MapVbrunConstant(env, globals, UpgradeMarker.VbrunDataActionUnload, UpgradeMarker.PendingCompound309 ?? (UpgradeMarker.PendingCompound309 = QuoteMappedConstant(UpgradeMarker.DataActionUnload))),
				MapVbrunConstant(env, globals, UpgradeMarker.VbrunDataActionUpdate, UpgradeMarker.PendingCompound308 ?? (UpgradeMarker.PendingCompound308 = QuoteMappedConstant(UpgradeMarker.DataActionUpdate))),
				MapVbrunConstant(env, globals, UpgradeMarker.VbrunCursorUseDefault, UpgradeMarker.PendingCompound307 ?? (UpgradeMarker.PendingCompound307 = QuoteMappedConstant(UpgradeMarker.CursorUseDefault))),
				MapVbrunConstant(env, globals, UpgradeMarker.VbrunCursorUseOdbc, UpgradeMarker.PendingCompound306 ?? (UpgradeMarker.PendingCompound306 = QuoteMappedConstant(UpgradeMarker.CursorUseOdbc))),
				MapVbrunConstant(env, globals, UpgradeMarker.VbrunCursorUseServerside, UpgradeMarker.PendingCompound305 ?? (UpgradeMarker.PendingCompound305 = QuoteMappedConstant(UpgradeMarker.CursorUseServerside))),
				MapVbrunConstant(env, globals, UpgradeMarker.VbrunDragBeginDrag, UpgradeMarker.PendingCompound304 ?? (UpgradeMarker.PendingCompound304 = QuoteMappedConstant(UpgradeMarker.DragBeginDrag))),
				MapVbrunConstant(env, globals, UpgradeMarker.VbrunDragCancel, UpgradeMarker.PendingCompound303 ?? (UpgradeMarker.PendingCompound303 = QuoteMappedConstant(UpgradeMarker.DragCancel))),
				MapVbrunConstant(env, globals, UpgradeMarker.VbrunDragEndDrag, UpgradeMarker.PendingCompound302 ?? (UpgradeMarker.PendingCompound302 = QuoteMappedConstant(UpgradeMarker.DragEndDrag))),
				MapVbrunConstant(env, globals, UpgradeMarker.VbrunDragModeAutomatic, UpgradeMarker.PendingCompound301 ?? (UpgradeMarker.PendingCompound301 = QuoteMappedConstant(UpgradeMarker.DragModeAutomatic))),
				MapVbrunConstant(env, globals, UpgradeMarker.VbrunDragModeManual, UpgradeMarker.PendingCompound300 ?? (UpgradeMarker.PendingCompound300 = QuoteMappedConstant(UpgradeMarker.DragModeManual))),
				MapVbrunConstant(env, globals, UpgradeMarker.VbrunDragOverEnter, UpgradeMarker.PendingCompound299 ?? (UpgradeMarker.PendingCompound299 = QuoteMappedConstant(UpgradeMarker.DragOverEnter))),
				MapVbrunConstant(env, globals, UpgradeMarker.VbrunDragOverLeave, UpgradeMarker.PendingCompound298 ?? (UpgradeMarker.PendingCompound298 = QuoteMappedConstant(UpgradeMarker.DragOverLeave))),
				MapVbrunConstant(env, globals, UpgradeMarker.VbrunDragOverOver, UpgradeMarker.PendingCompound297 ?? (UpgradeMarker.PendingCompound297 = QuoteMappedConstant(UpgradeMarker.DragOverOver))),
				MapVbrunConstant(env, globals, UpgradeMarker.VbrunDrawModeBlackness, UpgradeMarker.PendingCompound296 ?? (UpgradeMarker.PendingCompound296 = QuoteMappedConstant(UpgradeMarker.DrawBlackness))),
				MapVbrunConstant(env, globals, UpgradeMarker.VbrunDrawModeCopyPen, UpgradeMarker.PendingCompound295 ?? (UpgradeMarker.PendingCompound295 = QuoteMappedConstant(UpgradeMarker.DrawCopyPen))),
				MapVbrunConstant(env, globals, UpgradeMarker.VbrunDrawModeInvert, UpgradeMarker.PendingCompound294 ?? (UpgradeMarker.PendingCompound294 = QuoteMappedConstant(UpgradeMarker.DrawInvert))),
				MapVbrunConstant(env, globals, UpgradeMarker.VbrunDrawModeMaskNotPen, UpgradeMarker.PendingCompound293 ?? (UpgradeMarker.PendingCompound293 = QuoteMappedConstant(UpgradeMarker.DrawMaskNotPen))),
				MapVbrunConstant(env, globals, UpgradeMarker.VbrunDrawModeMaskPen, UpgradeMarker.PendingCompound292 ?? (UpgradeMarker.PendingCompound292 = QuoteMappedConstant(UpgradeMarker.DrawMaskPen))),
				MapVbrunConstant(env, globals, UpgradeMarker.VbrunDrawModeMaskPenNot, UpgradeMarker.PendingCompound291 ?? (UpgradeMarker.PendingCompound291 = QuoteMappedConstant(UpgradeMarker.DrawMaskPenNot))),
				MapVbrunConstant(env, globals, UpgradeMarker.VbrunDrawModeMergeNotPen, UpgradeMarker.PendingCompound290 ?? (UpgradeMarker.PendingCompound290 = QuoteMappedConstant(UpgradeMarker.DrawMergeNotPen))),
				MapVbrunConstant(env, globals, UpgradeMarker.VbrunDrawModeMergePen, UpgradeMarker.PendingCompound289 ?? (UpgradeMarker.PendingCompound289 = QuoteMappedConstant(UpgradeMarker.DrawMergePen))),
				MapVbrunConstant(env, globals, UpgradeMarker.VbrunDrawModeMergePenNot, UpgradeMarker.PendingCompound288 ?? (UpgradeMarker.PendingCompound288 = QuoteMappedConstant(UpgradeMarker.DrawMergePenNot))),
				MapVbrunConstant(env, globals, UpgradeMarker.VbrunDrawModeNop, UpgradeMarker.PendingCompound287 ?? (UpgradeMarker.PendingCompound287 = QuoteMappedConstant(UpgradeMarker.DrawNop))),
				MapVbrunConstant(env, globals, UpgradeMarker.VbrunDrawModeNotCopyPen, UpgradeMarker.PendingCompound286 ?? (UpgradeMarker.PendingCompound286 = QuoteMappedConstant(UpgradeMarker.DrawNotCopyPen))),
				MapVbrunConstant(env, globals, UpgradeMarker.VbrunDrawModeNotMaskPen, UpgradeMarker.PendingCompound285 ?? (UpgradeMarker.PendingCompound285 = QuoteMappedConstant(UpgradeMarker.DrawNotMaskPen))),
				MapVbrunConstant(env, globals, UpgradeMarker.VbrunDrawModeNotMergePen, UpgradeMarker.PendingCompound284 ?? (UpgradeMarker.PendingCompound284 = QuoteMappedConstant(UpgradeMarker.DrawNotMergePen))),
				MapVbrunConstant(env, globals, UpgradeMarker.VbrunDrawModeNotXorPen, UpgradeMarker.PendingCompound283 ?? (UpgradeMarker.PendingCompound283 = QuoteMappedConstant(UpgradeMarker.DrawNotXorPen))),
				MapVbrunConstant(env, globals, UpgradeMarker.VbrunDrawModeWhiteness, UpgradeMarker.PendingCompound282 ?? (UpgradeMarker.PendingCompound282 = QuoteMappedConstant(UpgradeMarker.DrawWhiteness))),
				MapVbrunConstant(env, globals, UpgradeMarker.VbrunDrawModeXorPen, UpgradeMarker.PendingCompound281 ?? (UpgradeMarker.PendingCompound281 = QuoteMappedConstant(UpgradeMarker.DrawXorPen))),
				MapVbrunConstant(env, globals, UpgradeMarker.VbrunFillStyleCross, UpgradeMarker.PendingCompound280 ?? (UpgradeMarker.PendingCompound280 = QuoteMappedConstant(UpgradeMarker.FillCross))),
				MapVbrunConstant(env, globals, UpgradeMarker.VbrunFillStyleDiagonalCross, UpgradeMarker.PendingCompound279 ?? (UpgradeMarker.PendingCompound279 = QuoteMappedConstant(UpgradeMarker.FillDiagonalCross))),
				MapVbrunConstant(env, globals, UpgradeMarker.VbrunFillStyleDownwardDiagonal, UpgradeMarker.PendingCompound278 ?? (UpgradeMarker.PendingCompound278 = QuoteMappedConstant(UpgradeMarker.FillDownwardDiagonal))),
				MapVbrunConstant(env, globals, UpgradeMarker.VbrunFillStyleSolid, UpgradeMarker.PendingCompound277 ?? (UpgradeMarker.PendingCompound277 = QuoteMappedConstant(UpgradeMarker.FillSolid))),
				MapVbrunConstant(env, globals, UpgradeMarker.VbrunFillStyleTransparent, UpgradeMarker.PendingCompound276 ?? (UpgradeMarker.PendingCompound276 = QuoteMappedConstant(UpgradeMarker.FillTransparent))),
				MapVbrunConstant(env, globals, UpgradeMarker.VbrunFillStyleHorizontalLine, UpgradeMarker.PendingCompound275 ?? (UpgradeMarker.PendingCompound275 = QuoteMappedConstant(UpgradeMarker.FillHorizontalLine))),
				MapVbrunConstant(env, globals, UpgradeMarker.VbrunFillStyleUpwardDiagonal, UpgradeMarker.PendingCompound274 ?? (UpgradeMarker.PendingCompound274 = QuoteMappedConstant(UpgradeMarker.FillUpwardDiagonal))),
				MapVbrunConstant(env, globals, UpgradeMarker.VbrunFillStyleVerticalLine, UpgradeMarker.PendingCompound273 ?? (UpgradeMarker.PendingCompound273 = QuoteMappedConstant(UpgradeMarker.FillVerticalLine))),
				MapVbrunConstant(env, globals, UpgradeMarker.VbrunHitResultClose, UpgradeMarker.PendingCompound272 ?? (UpgradeMarker.PendingCompound272 = QuoteMappedConstant(UpgradeMarker.HitResultClose))),
				MapVbrunConstant(env, globals, UpgradeMarker.VbrunHitResultHit, UpgradeMarker.PendingCompound271 ?? (UpgradeMarker.PendingCompound271 = QuoteMappedConstant(UpgradeMarker.HitResultHit))),
				MapVbrunConstant(env, globals, UpgradeMarker.VbrunHitResultOutside, UpgradeMarker.PendingCompound270 ?? (UpgradeMarker.PendingCompound270 = QuoteMappedConstant(UpgradeMarker.HitResultOutside))),
				MapVbrunConstant(env, globals, UpgradeMarker.VbrunHitResultTransparent, UpgradeMarker.PendingCompound269 ?? (UpgradeMarker.PendingCompound269 = QuoteMappedConstant(UpgradeMarker.HitResultTransparent))),
				MapVbrunConstant(env, globals, UpgradeMarker.VbrunLinkErrorDataTransferFailed, UpgradeMarker.PendingCompound268 ?? (UpgradeMarker.PendingCompound268 = QuoteMappedConstant(UpgradeMarker.LinkDataTransferFailed))),
				MapVbrunConstant(env, globals, UpgradeMarker.VbrunLinkErrorDdeSourceClosed, UpgradeMarker.PendingCompound267 ?? (UpgradeMarker.PendingCompound267 = QuoteMappedConstant(UpgradeMarker.LinkDdeSourceClosed))),
				MapVbrunConstant(env, globals, UpgradeMarker.VbrunLinkErrorTooManyLinks, UpgradeMarker.PendingCompound266 ?? (UpgradeMarker.PendingCompound266 = QuoteMappedConstant(UpgradeMarker.LinkTooManyLinks))),
				MapVbrunConstant(env, globals, UpgradeMarker.VbrunLinkErrorWrongFormat, UpgradeMarker.PendingCompound265 ?? (UpgradeMarker.PendingCompound265 = QuoteMappedConstant(UpgradeMarker.LinkWrongFormat))),
				MapVbrunConstant(env, globals, UpgradeMarker.VbrunLinkModeAutomatic, UpgradeMarker.PendingCompound264 ?? (UpgradeMarker.PendingCompound264 = QuoteMappedConstant(UpgradeMarker.LinkAutomatic))),
				MapVbrunConstant(env, globals, UpgradeMarker.VbrunLinkModeManual, UpgradeMarker.PendingCompound263 ?? (UpgradeMarker.PendingCompound263 = QuoteMappedConstant(UpgradeMarker.LinkManual)))
			};
			// The file's own body is evaluated only after every mapping call above has returned.
			// Moving this call before the array would reverse that order.
			Flowable chain = EvaluateFile(env, globals);
			// Walking from the last index down to zero makes entries[0] the final crossCons
			// receiver. With three entries A, B, C and file result F, the steps are
			// C.crossCons(F), then B.crossCons of that, then A.crossCons of that, so A ends up
			// outermost.
			for (int index = entries.Length - 1; index >= 0; index--)
			{
				// Each step reassigns chain, so the next earlier entry is combined with everything
				// built so far.
				chain = entries[index].crossCons(chain);
			}
			return chain;
		}

		/// <summary>
		/// Wraps a constant as a one-element Compound whose head is the constant and whose tail is
		/// Compound.nil. This is the form handed to the resolver in MapVbrunConstant, and it is the
		/// value cached in the PendingCompound fields.
		/// </summary>
		private static Compound QuoteMappedConstant(Sexp constant)
		{
			return new Compound(constant, (Compound)Compound.nil);
		}

		/// <summary>
		/// Produces one entry of the chain. The name and the resolved replacement are combined by
		/// the mapping function, and that function's return value is what EvaluateChain links in
		/// front of the file result. An exception from either lookup or either apply is not caught
		/// here or in EvaluateChain, so no chain is returned.
		/// </summary>
		private static Flowable MapVbrunConstant(Environment env, Globals globals, StringAtom vbrunName, Compound quotedReplacement)
		{
			// Both functions are looked up again on every call. Each of the fifty entries
			// therefore uses whatever env binds at that moment, not a value captured once.
			Flowable mapping = env.lookupVariable(WellKnownSymbols.MapSymbol);
			Flowable resolver = env.lookupVariable(WellKnownSymbols.ResolveSymbol);
			// Read this from the inside out. The resolver is applied to the quoted one-element
			// list, and its result is crossCons'd onto Compound.nil. vbrunName is then crossCons'd
			// onto that, giving an argument chain with vbrunName first and the resolved value
			// second. The mapping function is applied to that chain with the same globals.
			return mapping.apply(((Sexp)vbrunName).crossCons(resolver.apply(quotedReplacement, (Flowable)null, globals).crossCons((Flowable)Compound.nil)), (Flowable)null, globals);
		}
	}
}
