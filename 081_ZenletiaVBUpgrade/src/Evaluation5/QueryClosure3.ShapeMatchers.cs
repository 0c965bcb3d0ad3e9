/*
 * Matches list-shaped clauses against fixed patterns and builds replacement forms from the
 * captured values. Each matcher returns either a frame holding new bindings or the empty stream
 * when the shape does not fit, so a frame counts as one match and the empty stream as none.
 * MatchY1Clause consumes a Y1Name head and one value, then hands the rest to BindFlagY1Segment.
 * BuildAdjustedSegment later reads those bindings, plus Y2, S0 and S1 ones, from an environment,
 * and GetShapeProps reads back what MatchShapeProps captured.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using MigrationSymbols = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_efdmbsbujpot4_mtq.MigrationSymbols;

namespace Zenletia.VBUpgrade.Evaluation5 {
	public partial class QueryClosure3 : ClosureAtom {
		/// <summary>
		/// Pattern (Y1Name value rest...): (Y1Name v a b) binds TopNumericValueY1 to v and FlagY1
		/// to the segment (a b), while an empty list, another head, or a list holding only Y1Name
		/// gives no match.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchY1Clause(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(SExpressionAtoms.Y1Name))
			{
				exp = exp.cdr;
			}
			else
			{
				return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			if (exp != global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				// The extended frame replaces cframe so the flag binding below is added on top of
				// this one.
				cframe = cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.TopNumericValueY1, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			// Whatever follows the value, even nothing, is accepted as the flag segment.
			return BindFlagY1Segment(exp, exp, cframe, env, globals);
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFlagY1Segment(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// FlagY1 gets a SegmentAtom spanning exp up to nil, and the extended frame itself is
			// returned as the single match.
			return cframe = cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.FlagY1, new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildAdjustedSegment(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Passes to the function bound as Segment a list of S0's elements, a VbPropKeyword
			// form for Y1, one for Y2, then S1's elements. Each prop form takes the axis name, the
			// result of Minus applied to that axis's top value and IntegerAtom200, and the flag
			// segment spliced in element by element. All these variables must be bound in env.
			return env.lookupVariable(MigrationSymbols.Segment).apply(env.lookupVariable(MigrationSymbols.S0).crossAppend(env.lookupVariable(MigrationSymbols.VbPropKeyword).apply(SExpressionAtoms.Y1Name.crossCons(env.lookupVariable(MigrationSymbols.Minus).apply(env.lookupVariable(MigrationSymbols.TopNumericValueY1).crossCons(SExpressionAtoms.IntegerAtom200.crossCons(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(MigrationSymbols.FlagY1).crossAppend(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(env.lookupVariable(MigrationSymbols.VbPropKeyword).apply(SExpressionAtoms.Y2Name.crossCons(env.lookupVariable(MigrationSymbols.Minus).apply(env.lookupVariable(MigrationSymbols.TopNumericValueY2).crossCons(SExpressionAtoms.IntegerAtom200.crossCons(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(MigrationSymbols.FlagY2).crossAppend(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(env.lookupVariable(MigrationSymbols.S1).crossAppend(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals);
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchShapeProps(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			global::Zenletia.Kablok.Runtime.evaluator.environments.Frame aResult = global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Only a one-element list passes: (p) yields a fresh frame binding ShapeProps to p,
			// while () or (p q) yields the empty stream.
			if (!((exp == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				aResult = aResult.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.ShapeProps, exp.car));
				return aResult;
			}
			else
			{
				return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable GetShapeProps(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(MigrationSymbols.ShapeProps);
		}
	}
}
