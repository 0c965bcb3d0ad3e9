/*
 * Implements one closure type that acts as four pattern-matched special forms, chosen by the
 * closureid given to the constructor. When applied, apply passes the argument list to the matcher
 * for that id. The matcher checks the argument count and binds each positional argument to a fixed
 * symbol in a fresh frame, or returns theEmptyStream when the count is wrong. On a match, the
 * frame is adjoined to the captured environment, and the paired evaluator builds its result by
 * looking up closures by symbol and applying them to nested argument lists. On a mismatch, apply
 * falls back on its exp argument instead.
 */
using System;
namespace Zenletia.VBUpgrade.ClosureRules2 {
    [Serializable()]
    public class SpecialFormClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        /// <summary>
        /// Binds exactly five arguments, in order, to XCoordSymbol, YCoordSymbol, ZCoordSymbol,
        /// PropNameSymbol and AxisSymbol. For args (a b c d e) the frame holds XCoord=a, YCoord=b,
        /// ZCoord=c, PropName=d and Axis=e. With four or six arguments nothing is bound and
        /// theEmptyStream is returned, which apply treats as no match. The frame itself is returned
        /// as the Flowable result, and apply reads it back through getHead().
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFiveParts(
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, 
                Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
                Zenletia.Kablok.Runtime.evaluator.Globals globals
            ) {
			// Starts from the empty frame. Each addBinding result is assigned back, so every
			// binding builds on the frame returned by the previous call.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame newFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// The length test runs before any car or cdr, so the five casts and steps below only
			// run on a list that has enough elements for them.
			if(exp.Length() == 5) {
				newFrame = newFrame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.XCoordSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				// Moves to the rest of the list. The cast to Compound expects each cdr to be a
				// list node.
				exp = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp.cdr;
				newFrame = newFrame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.YCoordSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp.cdr;
				newFrame = newFrame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.ZCoordSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp.cdr;
				newFrame = newFrame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.PropNameSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp.cdr;
				newFrame = newFrame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.AxisSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp.cdr;

			} else {
				// A count mismatch is reported with the shared empty stream, and apply compares
				// against that same object.
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return newFrame;
		}

		/// <summary>
		/// Reads the five bindings made by MatchFiveParts from the adjoined environment. When the
		/// value of GlobalShapeMapSymbol has a head other than FALSE, the work goes to
		/// DefineAndEvaluate. Otherwise it applies the FuncallKeywordSymbol closure to three
		/// arguments, in order. The first is the closure returned by the_sexecuting for
		/// ScFieldRefSymbol and HelpersSymbol, applied to CachedConstants.m256316 and to the
		/// StringAppendSymbol result for m256334 and PropName. The second is ResultArrow(XCoord).
		/// The third is a nested FuncallKeywordSymbol call.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateConditional(
                Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
                Zenletia.Kablok.Runtime.evaluator.Globals globals
            ) {

			// The nested FuncallKeywordSymbol call gets two arguments. The first is
			// IdKeywordSymbol applied to a one-element list: it holds z1256337 when IsEqualSymbol,
			// given Axis and AxisX, returns a head other than FALSE, and z1256335 otherwise. The
			// second is ForceTypeSymbol applied to the IntegerTypeSymbol result and ZCoord. Each
			// one-element list is built on first use and stored in CachedConstants.m256338 or
			// m256336, so later calls reuse the same Compound.
			return ((env.lookupVariable(SymbolRegistry.GlobalShapeMapSymbol).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) ? DefineAndEvaluate(env, globals) : env.lookupVariable(SymbolRegistry.FuncallKeywordSymbol).apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolRegistry.ScFieldRefSymbol, env.lookupVariable(SymbolRegistry.HelpersSymbol)).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CachedConstants.m256316).crossCons(env.lookupVariable(SymbolRegistry.StringAppendSymbol).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CachedConstants.m256334).crossCons(env.lookupVariable(SymbolRegistry.PropNameSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), globals).crossCons(env.lookupVariable(SymbolRegistry.ResultArrowSymbol).apply(env.lookupVariable(SymbolRegistry.XCoordSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), globals).crossCons(env.lookupVariable(SymbolRegistry.FuncallKeywordSymbol).apply(((env.lookupVariable(SymbolRegistry.IsEqualSymbol).apply(env.lookupVariable(SymbolRegistry.AxisSymbol).crossCons(env.lookupVariable(SymbolRegistry.AxisXSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) ? env.lookupVariable(SymbolRegistry.IdKeywordSymbol).apply((CachedConstants.m256338 != null ? CachedConstants.m256338 : (CachedConstants.m256338 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CachedConstants.z1256337, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), globals) : env.lookupVariable(SymbolRegistry.IdKeywordSymbol).apply((CachedConstants.m256336 != null ? CachedConstants.m256336 : (CachedConstants.m256336 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CachedConstants.z1256335, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), globals)).crossCons(env.lookupVariable(SymbolRegistry.ForceTypeSymbol).apply(env.lookupVariable(SymbolRegistry.IntegerTypeSymbol).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), globals).crossCons(env.lookupVariable(SymbolRegistry.ZCoordSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), globals));
		}

		/// <summary>
		/// Runs in two steps, and their order matters. First it defines TwipsToPixelsSymbol in env,
		/// then it builds the result, whose non-design-mode branch looks that symbol up again. The
		/// defined value is CachedConstants.z1256337 when EqualsSymbol, given AxisX and Axis,
		/// returns a head other than FALSE, and z1256335 otherwise. forceAllSolutions is then
		/// called on what defineVariable returns. Note that the argument order here is AxisX then
		/// Axis, the reverse of the IsEqualSymbol call in EvaluateConditional.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineAndEvaluate(
                Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
                Zenletia.Kablok.Runtime.evaluator.Globals globals
            ) {
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolRegistry.TwipsToPixelsSymbol, (env.lookupVariable(SymbolRegistry.EqualsSymbol).apply(env.lookupVariable(SymbolRegistry.AxisXSymbol).crossCons(env.lookupVariable(SymbolRegistry.AxisSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) ? (CachedConstants.z1256337) : (CachedConstants.z1256335))).forceAllSolutions();
			// Applies AssignKeywordSymbol to two arguments. The first is
			// DotKeyword(ResultArrow(XCoord), IdKeyword(PropName)). The second is
			// CastKeywordSymbol applied to a computed value and the IntegerKeywordSymbol result.
			// When the head of IsDesignModeSymbol is FALSE, the value is CoordConvSymbol applied
			// to six arguments: DotType(XCoord, YCoord), EvalTwipsToPixels(TwipsToPixels, ZCoord),
			// GetScaleMode(ZCoord), CoordPixel, GetScaleMode(DotType(XCoord, YCoord)) and Axis.
			// Otherwise the value is MapVerticalTwips(ZCoord) when AxisX and Axis compare FALSE,
			// and MapHorizontalTwips(ZCoord) when they don't.
			return env.lookupVariable(SymbolRegistry.AssignKeywordSymbol).apply(env.lookupVariable(SymbolRegistry.DotKeywordSymbol).apply(env.lookupVariable(SymbolRegistry.ResultArrowSymbol).apply(env.lookupVariable(SymbolRegistry.XCoordSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), globals).crossCons(env.lookupVariable(SymbolRegistry.IdKeywordSymbol).apply(env.lookupVariable(SymbolRegistry.PropNameSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), globals).crossCons(env.lookupVariable(SymbolRegistry.CastKeywordSymbol).apply(((env.lookupVariable(SymbolRegistry.IsDesignModeSymbol).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) ? env.lookupVariable(SymbolRegistry.CoordConvSymbol).apply(env.lookupVariable(SymbolRegistry.DotTypeSymbol).apply(env.lookupVariable(SymbolRegistry.XCoordSymbol).crossCons(env.lookupVariable(SymbolRegistry.YCoordSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), globals).crossCons(env.lookupVariable(SymbolRegistry.EvalTwipsToPixelsSymbol).apply(env.lookupVariable(SymbolRegistry.TwipsToPixelsSymbol).crossCons(env.lookupVariable(SymbolRegistry.ZCoordSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), globals).crossCons(env.lookupVariable(SymbolRegistry.GetScaleModeSymbol).apply(env.lookupVariable(SymbolRegistry.ZCoordSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), globals).crossCons(env.lookupVariable(SymbolRegistry.CoordPixelSymbol).crossCons(env.lookupVariable(SymbolRegistry.GetScaleModeSymbol).apply(env.lookupVariable(SymbolRegistry.DotTypeSymbol).apply(env.lookupVariable(SymbolRegistry.XCoordSymbol).crossCons(env.lookupVariable(SymbolRegistry.YCoordSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), globals).crossCons(env.lookupVariable(SymbolRegistry.AxisSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), globals) : ((env.lookupVariable(SymbolRegistry.EqualsSymbol).apply(env.lookupVariable(SymbolRegistry.AxisXSymbol).crossCons(env.lookupVariable(SymbolRegistry.AxisSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), globals).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) ? env.lookupVariable(SymbolRegistry.MapVerticalTwipsSymbol).apply(env.lookupVariable(SymbolRegistry.ZCoordSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), globals) : env.lookupVariable(SymbolRegistry.MapHorizontalTwipsSymbol).apply(env.lookupVariable(SymbolRegistry.ZCoordSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), globals))).crossCons(env.lookupVariable(SymbolRegistry.IntegerKeywordSymbol).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), globals);
		}

		/// <summary>
		/// Uses the same scheme as MatchFiveParts, but for exactly four arguments and with no
		/// ZCoordSymbol binding. For (a b c d) the frame holds XCoord=a, YCoord=b, PropName=c and
		/// Axis=d. Any other length returns theEmptyStream, so EvaluateSelection never runs on a
		/// partial frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFourParts(
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, 
                Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
                Zenletia.Kablok.Runtime.evaluator.Globals globals
            ) {
			Zenletia.Kablok.Runtime.evaluator.environments.Frame newFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// The length test runs before the first car, so the casts below never step past the
			// end of a shorter list.
			if(exp.Length() == 4) {
				newFrame = newFrame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.XCoordSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp.cdr;
				newFrame = newFrame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.YCoordSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp.cdr;
				// This form has no third coordinate, so its third element goes to PropNameSymbol,
				// unlike the five-argument form where the third element is ZCoord.
				newFrame = newFrame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.PropNameSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp.cdr;
				newFrame = newFrame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.AxisSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp.cdr;

			} else {
				// Reports a count mismatch with the same shared empty stream that apply tests for.
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return newFrame;
		}

		/// <summary>
		/// Reads the four bindings made by MatchFourParts. When the head of GlobalShapeMapSymbol is
		/// FALSE, it applies FuncallKeywordSymbol to two arguments. The first is the closure from
		/// the_sexecuting for ScFieldRefSymbol and HelpersSymbol, applied to m256316 and
		/// StringAppend(m256318, PropName). The second is ResultArrow(XCoord). This matches the
		/// first branch of EvaluateConditional, except that m256318 takes the place of m256334 and
		/// there is no third argument.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSelection(
                Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
                Zenletia.Kablok.Runtime.evaluator.Globals globals
            ) {

			// The other branch applies CoordConvSymbol to six arguments, in order: DotType(XCoord,
			// YCoord), DotKeyword(ResultArrow(XCoord), IdKeyword(PropName)), CoordPixel,
			// GetScaleMode(DotType(XCoord, YCoord)), the empty Compound.nil and Axis. The test
			// here is == FALSE, the reverse of the != FALSE test in EvaluateConditional, yet in
			// both methods a FALSE shape map leads to the FuncallKeywordSymbol branch.
			return ((env.lookupVariable(SymbolRegistry.GlobalShapeMapSymbol).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) ? env.lookupVariable(SymbolRegistry.FuncallKeywordSymbol).apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolRegistry.ScFieldRefSymbol, env.lookupVariable(SymbolRegistry.HelpersSymbol)).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CachedConstants.m256316).crossCons(env.lookupVariable(SymbolRegistry.StringAppendSymbol).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CachedConstants.m256318).crossCons(env.lookupVariable(SymbolRegistry.PropNameSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), globals).crossCons(env.lookupVariable(SymbolRegistry.ResultArrowSymbol).apply(env.lookupVariable(SymbolRegistry.XCoordSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), globals) : env.lookupVariable(SymbolRegistry.CoordConvSymbol).apply(env.lookupVariable(SymbolRegistry.DotTypeSymbol).apply(env.lookupVariable(SymbolRegistry.XCoordSymbol).crossCons(env.lookupVariable(SymbolRegistry.YCoordSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), globals).crossCons(env.lookupVariable(SymbolRegistry.DotKeywordSymbol).apply(env.lookupVariable(SymbolRegistry.ResultArrowSymbol).apply(env.lookupVariable(SymbolRegistry.XCoordSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), globals).crossCons(env.lookupVariable(SymbolRegistry.IdKeywordSymbol).apply(env.lookupVariable(SymbolRegistry.PropNameSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), globals).crossCons(env.lookupVariable(SymbolRegistry.CoordPixelSymbol).crossCons(env.lookupVariable(SymbolRegistry.GetScaleModeSymbol).apply(env.lookupVariable(SymbolRegistry.DotTypeSymbol).apply(env.lookupVariable(SymbolRegistry.XCoordSymbol).crossCons(env.lookupVariable(SymbolRegistry.YCoordSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), globals).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).crossCons(env.lookupVariable(SymbolRegistry.AxisSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), globals));
		}

		/// <summary>
		/// Binds exactly two arguments: the first to PropertyNameSymbol and the second to
		/// PropertyExpSymbol, so (n e) gives PropertyName=n and PropertyExp=e. One or three
		/// arguments return theEmptyStream. The body is the same as MatchPairFormSecondary, so ids
		/// 1 and 0 accept the same argument shapes and differ only in their evaluators.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPairFormPrimary(
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, 
                Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
                Zenletia.Kablok.Runtime.evaluator.Globals globals
            ) {
			Zenletia.Kablok.Runtime.evaluator.environments.Frame newFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Both car reads below depend on this test; a one-element list would fail the second
			// cast or car.
			if(exp.Length() == 2) {
				newFrame = newFrame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.PropertyNameSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp.cdr;
				newFrame = newFrame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.PropertyExpSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp.cdr;

			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return newFrame;
		}

		/// <summary>
		/// Reads the two bindings made by MatchPairFormPrimary and works in two stages. The first
		/// call returns a value, and that value is then applied to a one-element list holding
		/// PropertyExp. When the head of GlobalShapeMapSymbol is FALSE, the first call is
		/// StandardFieldOptionsSymbol with PropertyName and the IntegerTypeSymbol result. Otherwise
		/// it is LogNotUpgradedFuncSymbol with PropertyName alone. In both branches, whatever the
		/// first call returns must accept a further apply.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluatePairSelection(
                Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
                Zenletia.Kablok.Runtime.evaluator.Globals globals
            ) {

			// The IntegerTypeSymbol closure is applied to the empty list, and its result becomes
			// the second argument of StandardFieldOptionsSymbol, right after PropertyName.
			return ((env.lookupVariable(SymbolRegistry.GlobalShapeMapSymbol).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) ? env.lookupVariable(SymbolRegistry.StandardFieldOptionsSymbol).apply(env.lookupVariable(SymbolRegistry.PropertyNameSymbol).crossCons(env.lookupVariable(SymbolRegistry.IntegerTypeSymbol).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), globals).apply(env.lookupVariable(SymbolRegistry.PropertyExpSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), globals) : env.lookupVariable(SymbolRegistry.LogNotUpgradedFuncSymbol).apply(env.lookupVariable(SymbolRegistry.PropertyNameSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), globals).apply(env.lookupVariable(SymbolRegistry.PropertyExpSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), globals));
		}

		/// <summary>
		/// Same matching as MatchPairFormPrimary: exactly two arguments bound to PropertyNameSymbol
		/// and PropertyExpSymbol, and theEmptyStream for any other length.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPairFormSecondary(
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, 
                Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
                Zenletia.Kablok.Runtime.evaluator.Globals globals
            ) {
			Zenletia.Kablok.Runtime.evaluator.environments.Frame newFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// This test guards the two car and cdr steps below, just as in the primary pair form.
			if(exp.Length() == 2) {
				newFrame = newFrame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.PropertyNameSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp.cdr;
				newFrame = newFrame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.PropertyExpSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp.cdr;

			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return newFrame;
		}

		/// <summary>
		/// Has the same two-stage shape as EvaluatePairSelection. The only difference is that the
		/// StandardFieldOptionsSymbol branch passes the BooleanTypeSymbol result instead of the
		/// IntegerTypeSymbol one. The LogNotUpgradedFuncSymbol branch is the same in both methods.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateOperandPair(
                Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
                Zenletia.Kablok.Runtime.evaluator.Globals globals
            ) {

			return ((env.lookupVariable(SymbolRegistry.GlobalShapeMapSymbol).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) ? env.lookupVariable(SymbolRegistry.StandardFieldOptionsSymbol).apply(env.lookupVariable(SymbolRegistry.PropertyNameSymbol).crossCons(env.lookupVariable(SymbolRegistry.BooleanTypeSymbol).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), globals).apply(env.lookupVariable(SymbolRegistry.PropertyExpSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), globals) : env.lookupVariable(SymbolRegistry.LogNotUpgradedFuncSymbol).apply(env.lookupVariable(SymbolRegistry.PropertyNameSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), globals).apply(env.lookupVariable(SymbolRegistry.PropertyExpSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null), globals));
		}
        /// <summary>
        /// Chooses the matcher and evaluator that apply runs: 3 is the five-argument form, 2 the
        /// four-argument form, and 1 and 0 are the two pair forms. The constructor sets it, and
        /// getcopy passes it on.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// Stores cid and passes env to the ClosureAtom base. That env is the environment apply
        /// later extends with each match frame.
        /// </summary>
        public SpecialFormClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env) {
            closureid = cid;
        }   // end closure instantiation
        /// <summary>
        /// Dispatches on closureid. The matcher binds args, and only on a match does the evaluator
        /// run, in env adjoined with the new frame, so the bound symbols can be found with
        /// lookupVariable. exp is used only when there is no match. For example, with id 2 and args
        /// (a b c), MatchFourParts returns theEmptyStream, the evaluator is skipped, and the
        /// fallback below decides the result.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Stays null unless an evaluator runs or the fallback sets it.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable returnExp = null;
            // Holds the matcher result. An id outside 0 to 3 matches no case and leaves it null.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable newenv = null;
            switch(closureid) {
            case 3:
                	newenv = MatchFiveParts(
						args, 
						env, 
						globals);
				// The frame is recovered with getHead() and cast through object to Frame before it
				// is adjoined, so EvaluateConditional sees env plus the five bindings.
				if (newenv!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
					returnExp = EvaluateConditional(
						((Zenletia.Kablok.Runtime.evaluator.environments.Environment)env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)newenv.getHead())), 
						globals);
				}
                	break;
            case 2:
                	newenv = MatchFourParts(
						args, 
						env, 
						globals);
				// Same guard for the four-argument form. EvaluateSelection only runs when all four
				// bindings exist.
				if (newenv!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
					returnExp = EvaluateSelection(
						((Zenletia.Kablok.Runtime.evaluator.environments.Environment)env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)newenv.getHead())), 
						globals);
				}
                	break;
            case 1:
                	newenv = MatchPairFormPrimary(
						args, 
						env, 
						globals);
				// Same guard for the primary pair form, feeding EvaluatePairSelection.
				if (newenv!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
					returnExp = EvaluatePairSelection(
						((Zenletia.Kablok.Runtime.evaluator.environments.Environment)env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)newenv.getHead())), 
						globals);
				}
                	break;
            case 0:
                	newenv = MatchPairFormSecondary(
						args, 
						env, 
						globals);
				// Same guard for the secondary pair form, feeding EvaluateOperandPair.
				if (newenv!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
					returnExp = EvaluateOperandPair(
						((Zenletia.Kablok.Runtime.evaluator.environments.Environment)env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)newenv.getHead())), 
						globals);
				}
                	break;
            }
            // Fallback when the matcher rejected args. CallXOperatorSymbol is tested first and
            // yields theEmptyStream, any other SymbolAtom is returned unchanged, and anything else
            // throws OutOfTheLanguageException with exp.
            if (newenv==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
				// Because this test comes first, CallXOperatorSymbol gives the empty stream
				// instead of being returned like the other symbols.
				if (exp == SymbolRegistry.CallXOperatorSymbol)
					returnExp = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) {
					returnExp = exp;
				}else {
					throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
				}
			}
			return returnExp;
        }
        /// <summary>
        /// Builds a new closure with the same closureid over the given environment. globals is
        /// passed as null, and the constructor does not store it.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(
            Zenletia.Kablok.Runtime.evaluator.environments.Environment env
        ) {
            return new SpecialFormClosure(closureid, env, null);
        }   // end getcopy
    }
}
