/*
 * Maps the Tuesday day constant. Applied to exactly one argument, it binds that argument to
 * SymbolConstants.XSymbol in a new frame over the captured environment. It then looks up the
 * function bound to SymbolConstants.IdSymbol there and applies it to the one-element list holding
 * LiteralCache.TuesdayName. BuildFrame does the arity check and builds the frame; apply throws
 * when BuildFrame returns KStream.theEmptyStream.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

using System;

namespace Zenletia.VBUpgrade.Maps
{
	/// <summary>
	/// Serializable closure holding only the environment given to its constructor.
	/// </summary>
	[Serializable]
	public class MSComCtl2_DayConstants_mvwTuesday : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		public MSComCtl2_DayConstants_mvwTuesday(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : base(env) { }

		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Environment newEnvironment = null;

			// Throws System.Exception when the argument list has zero elements or two or more,
			// because BuildFrame returns theEmptyStream for those shapes.
			if ((BuildFrame(args, newEnvironment, globals) == (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))) { throw new System.Exception("Map out the language"); }
			// A second BuildFrame call supplies the frame that is adjoined; the lookup below goes
			// through newEnvironment, not env directly.
			newEnvironment = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) BuildFrame(args, newEnvironment, globals).getHead());
				
			// Returns whatever the IdSymbol function yields for
			// ("System.Windows.Forms.Day.Tuesday"). The list is created on the first call, stored
			// in the static LiteralCache.TuesdayCompound, and reused by every later call from any
			// instance.
			return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (( newEnvironment.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_NTDpnDum2_EbzDpotubout_drarovel.SymbolConstants.IdSymbol) )).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (( Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_NTDpnDum2_EbzDpotubout_drarovel.LiteralCache.TuesdayCompound ) != (null) ? Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_NTDpnDum2_EbzDpotubout_drarovel.LiteralCache.TuesdayCompound : ( Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_NTDpnDum2_EbzDpotubout_drarovel.LiteralCache.TuesdayCompound = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_NTDpnDum2_EbzDpotubout_drarovel.LiteralCache.TuesdayName, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) )), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame newFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

			// For example, (v) passes and binds x to v, while () and (v w) fall through to
			// theEmptyStream.
			if (((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				newFrame = newFrame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_NTDpnDum2_EbzDpotubout_drarovel.SymbolConstants.XSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (( exp.car ))));

				return newFrame;
			}

			return  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	} // end of class MSComCtl2_DayConstants_mvwTuesday
} // end of namespace Zenletia.VBUpgrade.Maps
