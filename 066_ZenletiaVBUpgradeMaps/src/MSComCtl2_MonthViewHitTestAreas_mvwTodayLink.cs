/*
 * Maps the month-view TodayLink hit area for the Kablok evaluator. apply requires exactly one
 * argument and binds it to x on top of the closure's environment. It then calls the function bound
 * to :id with a one-element list holding the TodayLink hit-area name, which is built once and kept
 * in shared static state.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
#pragma warning disable
namespace Zenletia.VBUpgrade.Maps
{
	using Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_NTDpnDum2_NpouiWjfxIjuUftuBsfbt_drarovel;
	[System.Serializable()]
	public class MSComCtl2_MonthViewHitTestAreas_mvwTodayLink: ClosureAtom
	{
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment env = null;
			// If the argument list has any length other than one, this returns the empty stream,
			// no binding is made, and apply throws.
			Flowable stream = BuildHitAreaFrame(args, env, globals);
			if (stream == KStream.theEmptyStream)
			{
				throw new System.Exception("Map out the language");
			}
			env = this.env.adjoin((Frame) stream.getHead());
			// The list is reused from HitAreaMapState.TodayLinkCompound if set; otherwise a new
			// one is stored there first, so later calls pass the same object.
			return(env.lookupVariable(SymbolNames.IdKeyword).apply((HitAreaMapState.TodayLinkCompound = (HitAreaMapState.TodayLinkCompound!=null?HitAreaMapState.TodayLinkCompound:
				new Compound(HitAreaMapState.TodayLinkHitAreaName, 
				Compound.nil))) , null, globals));
		}
		public Flowable BuildHitAreaFrame(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
				frame = frame.addBinding(new Binding(SymbolNames.XSymbol, (Flowable) (exp.car)));
			else
				return KStream.theEmptyStream;
			return frame;
		}
		public MSComCtl2_MonthViewHitTestAreas_mvwTodayLink(Environment env): 
				base(env)
		{
		}
	}
}
