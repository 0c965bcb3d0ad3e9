/*
 * Maps the Wednesday day constant in the same way as the Tuesday closure. apply checks for exactly
 * one argument through BuildFrame and throws on any other count. It then binds the argument to
 * SymbolConstants.XSymbol in a frame adjoined to the captured environment. Finally it applies the
 * function bound to SymbolConstants.IdSymbol to the cached one-element list holding
 * LiteralCache.WednesdayName.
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
	/// Serializable closure whose only state is the environment passed to the base constructor.
	/// </summary>
	[Serializable]
	public class MSComCtl2_DayConstants_mvwWednesday : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		public MSComCtl2_DayConstants_mvwWednesday(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : base(env) { }

		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Environment newEnvironment = null;

			// A list of zero elements, or of two or more, makes BuildFrame return theEmptyStream,
			// and this line then throws System.Exception before any lookup.
			if ((BuildFrame(args, newEnvironment, globals) == (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))) { throw new System.Exception("Map out the language"); }
			// BuildFrame is called again on the same args to get the frame that extends env;
			// IdSymbol is then resolved through the resulting newEnvironment.
			newEnvironment = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) BuildFrame(args, newEnvironment, globals).getHead());
				
			// The argument list ("System.Windows.Forms.Day.Wednesday") is built on the first
			// successful call and kept in LiteralCache.WednesdayCompound, so every later call from
			// any instance passes that same object.
			return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (( newEnvironment.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_NTDpnDum2_EbzDpotubout_drarovel.SymbolConstants.IdSymbol) )).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (( Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_NTDpnDum2_EbzDpotubout_drarovel.LiteralCache.WednesdayCompound ) != (null) ? Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_NTDpnDum2_EbzDpotubout_drarovel.LiteralCache.WednesdayCompound : ( Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_NTDpnDum2_EbzDpotubout_drarovel.LiteralCache.WednesdayCompound = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_NTDpnDum2_EbzDpotubout_drarovel.LiteralCache.WednesdayName, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) )), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame newFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

			// For example, (v) yields a frame binding x to v, while () and (v w) return
			// theEmptyStream.
			if (((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				newFrame = newFrame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_NTDpnDum2_EbzDpotubout_drarovel.SymbolConstants.XSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (( exp.car ))));

				return newFrame;
			}

			return  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	} // end of class MSComCtl2_DayConstants_mvwWednesday
} // end of namespace Zenletia.VBUpgrade.Maps
