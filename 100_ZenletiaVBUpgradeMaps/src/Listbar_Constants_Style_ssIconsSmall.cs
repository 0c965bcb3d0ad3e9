/*
 * Works like the large-icons constant, but for the small-icons style: exactly one argument is
 * bound to x, :id is looked up in the extended environment and applied to a one-element list
 * holding SmallIconsStyleName, and that result is returned.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser;

namespace Zenletia.VBUpgrade.Maps
{
	
	[System.Serializable()]
	public class Listbar_Constants_Style_ssIconsSmall : ClosureAtom
	{
		public Listbar_Constants_Style_ssIconsSmall(Environment env) : base(env)
		{
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment new_environment = null;
			Flowable main_Flowable = this.BindSingleArgument(args, new_environment, globals);
			// Any argument count other than one reaches the exception below, e.g. for () or (a b).
			if (main_Flowable == KStream.theEmptyStream)
			{
				//No match found
				throw new System.Exception("Map out the language");
			}
			else
			{
				new_environment = this.env.adjoin((Frame) main_Flowable.getHead());
			}
			Flowable id_function = new_environment.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTMjtuCbs_Dpotubout_Tuzmf_drarovel.ParserSymbols.IdSymbol);
			// SmallIconsArgs is shared static state in the second namespace of the large-icons
			// file; the first call fills it and later calls reuse the same list.
			if (priroNo_1_t_tsd_HfofsbmFyufotjpot_TTMjtuCbs_Dpotubout_Tuzmf_drarovel.CachedValues.SmallIconsArgs == null)
			{
				priroNo_1_t_tsd_HfofsbmFyufotjpot_TTMjtuCbs_Dpotubout_Tuzmf_drarovel.CachedValues.SmallIconsArgs = new Compound(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTMjtuCbs_Dpotubout_Tuzmf_drarovel.CachedValues.SmallIconsStyleName, (Compound) Compound.nil);
			}
			return id_function.apply(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTMjtuCbs_Dpotubout_Tuzmf_drarovel.CachedValues.SmallIconsArgs, (Flowable) null, globals);
		}
		/// <summary>
		/// Returns a frame binding x to the only element when the list has exactly one item,
		/// otherwise the empty stream that apply turns into an exception.
		/// </summary>
		public Flowable BindSingleArgument(Compound exp, Environment env, Globals globals)
		{
			Frame last_frame = PairFrame.nil;
			//This pattern can parse the given expression!
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				last_frame = last_frame.addBinding(new Binding(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTMjtuCbs_Dpotubout_Tuzmf_drarovel.ParserSymbols.XSymbol, (Flowable) exp.car));
				return last_frame;
			}
			//No more patterns, to match the given expression!
			return KStream.theEmptyStream;
		}
	}
}
