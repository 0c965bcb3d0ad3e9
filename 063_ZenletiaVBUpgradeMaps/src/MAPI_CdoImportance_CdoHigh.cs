/*
 * Rewrites a matched call into a call of another function that gets one fixed argument. apply
 * matches the incoming args against the pattern held in xxxx.z1859, and the resulting environment
 * goes to ResolveImportanceFilter. That method takes the head of the matched value and binds it
 * under xxxx.m862 in a fresh frame built by AddExpressionBinding. It then extends the environment
 * with that frame and looks up the function bound to xxxx.m864. That function is applied to a
 * one-element list holding OutlookConstants.OutlookImportanceHighName, and the list is cached in a
 * static field.
 */
using Zenletia.VBUpgrade.Maps;
namespace Zenletia.VBUpgrade.Maps
{

	/// <summary>
	/// Instances carry only the environment passed to the base ClosureAtom constructor, because the
	/// class adds no fields of its own.
	/// </summary>
	[System.Serializable()]
	public class MAPI_CdoImportance_CdoHigh : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		public MAPI_CdoImportance_CdoHigh(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : base(env)
		{
		}
		/// <summary>
		/// Entry point of the closure: args are cast to Sexp for mmpat, which matches them against
		/// the xxxx.z1859 pattern within the captured env. The exp parameter is not read here.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args,Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Environment matchedEnv=null;
			matchedEnv= Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_NBQJ_Njtd_drarovel.xxxx.z1859,(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) args,(Zenletia.Kablok.Runtime.evaluator.environments.Environment) env);
			return ResolveImportanceFilter(matchedEnv,globals);
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveImportanceFilter(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Only the head of the value bound to xxxx.z1859 is used, so any later elements of
			// that value play no part in the result.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expression = env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_NBQJ_Njtd_drarovel.xxxx.z1859).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable frames = null;
			// The result of AddExpressionBinding is compared by reference with the shared empty
			// stream. Only a result that is not that object leads to the function call; otherwise
			// Compound.nil is returned.
			if(!((object) (frames = AddExpressionBinding(expression,Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil,(Zenletia.Kablok.Runtime.evaluator.environments.Environment) env,(Zenletia.Kablok.Runtime.evaluator.Globals) globals)) == (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{
				// The head of frames is cast to Frame and adjoined, so env now also holds the m862
				// binding before m864 is looked up.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object) frames.getHead());
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable function = env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_NBQJ_Njtd_drarovel.xxxx.m864);
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  arguments;
				// The argument list is built once and kept in the shared static CachedCompound20.
				// Later calls from any instance reuse the same Compound instead of building a new
				// one.
				if(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_NBQJ_Njtd_drarovel.OutlookConstants.CachedCompound20!=(object)null)																	
					arguments = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_NBQJ_Njtd_drarovel.OutlookConstants.CachedCompound20;
				else
				{
					// One-element list: OutlookImportanceHighName as the head and Compound.nil as
					// the tail.
					arguments = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_NBQJ_Njtd_drarovel.OutlookConstants.OutlookImportanceHighName,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
					Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_NBQJ_Njtd_drarovel.OutlookConstants.CachedCompound20 = arguments;
				}
				// The looked-up function gets the cached list, a null exp and the same globals,
				// and its result is returned unchanged.
				return function.apply( arguments, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null,(Zenletia.Kablok.Runtime.evaluator.Globals) globals);
			} else 
			{
				return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			}
		}
		/// <summary>
		/// Adds a binding of expr under xxxx.m862 to cframe and returns the extended frame as the
		/// Flowable result. ResolveImportanceFilter passes PairFrame.nil, so the returned frame
		/// starts from that empty frame plus this one binding.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddExpressionBinding(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_NBQJ_Njtd_drarovel.xxxx.m862,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) expr));
			return cframe;
		}
	}

}
