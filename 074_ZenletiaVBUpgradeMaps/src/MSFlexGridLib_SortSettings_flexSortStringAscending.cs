/*
 * Implements a one-argument closure atom whose whole job happens inside apply, with no separate
 * body method and no preliminary call. apply requires exactly one argument and binds it to z1429
 * in a frame adjoined to the captured environment. It then builds an executor from m468 and the
 * z1459 value found through that extended environment. The executor is applied to the pattern
 * (m460 m510), which is built on the first call and cached in the shared z1511 slot. The resulting
 * stream is returned.
 */
using System;
using Zenletia.Kablok;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;

namespace Zenletia.VBUpgrade.Maps
{
    [Serializable]	
    public class MSFlexGridLib_SortSettings_flexSortStringAscending : ClosureAtom
    {
    	/// <summary>
    	/// The environment given here is the parent scope that apply extends for each call.
    	/// </summary>
    	public MSFlexGridLib_SortSettings_flexSortStringAscending(Environment env) : base(env) {}

    	/// <summary>
    	/// For a call with argument a, z1429 is bound to a and the executor runs on the cached
    	/// pattern. Any other argument count throws before the executor is built.
    	/// </summary>
    	public override Flowable apply(Compound args, Flowable exp, Globals globals)
    	{
    		Environment newenv = null;
    		Flowable match = null;
    		match = bindArguments(args,newenv,globals);
    		// The empty-stream singleton is the failure marker returned by bindArguments.
    		if (match == KStream.theEmptyStream)
    		    throw new Exception("Map out the language");
    		// The head of the returned Flowable is the frame, which is cast to Frame and layered
    		// onto the captured environment.
    		newenv = env.adjoin((Frame)match.getHead());
    		// z1459 is resolved through newenv, so the lookup sees the argument frame first.
    		Flowable executor=MUtils.the_sexecuting(priroNo_1_t_tsd_HfofsbmFyufotjpot_NTGmfyHsjeMjcUpEbubHsjeWjfx_TpsuTfuujoht_drarovel.xxxx.m468,newenv.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_NTGmfyHsjeMjcUpEbubHsjeWjfx_TpsuTfuujoht_drarovel.xxxx.z1459));
    		Compound pattern;
    		// The pattern is created on the first call only; later calls that find the slot set
    		// reuse it.
    		if (priroNo_1_t_tsd_HfofsbmFyufotjpot_NTGmfyHsjeMjcUpEbubHsjeWjfx_TpsuTfuujoht_drarovel.xxxxx.z1511 != null)
    		pattern=priroNo_1_t_tsd_HfofsbmFyufotjpot_NTGmfyHsjeMjcUpEbubHsjeWjfx_TpsuTfuujoht_drarovel.xxxxx.z1511;
    		else
    		{
    		// The pattern is a two-element list: m460, then m510.
    		pattern = new Compound( (Sexp)priroNo_1_t_tsd_HfofsbmFyufotjpot_NTGmfyHsjeMjcUpEbubHsjeWjfx_TpsuTfuujoht_drarovel.xxxxx.m460,new Compound( (Sexp) priroNo_1_t_tsd_HfofsbmFyufotjpot_NTGmfyHsjeMjcUpEbubHsjeWjfx_TpsuTfuujoht_drarovel.xxxxx.m510, (Compound)Compound.nil)); 
    		priroNo_1_t_tsd_HfofsbmFyufotjpot_NTGmfyHsjeMjcUpEbubHsjeWjfx_TpsuTfuujoht_drarovel.xxxxx.z1511=pattern;
    		}
    		// The stream is returned as is, without being forced here.
    		return executor.apply(pattern,null,globals);
    	}

        /// <summary>
        /// Accepts a list with one element and a nil tail; an empty list or a longer one yields the
        /// empty stream.
        /// </summary>
        public Flowable bindArguments(Compound exp, Environment env, Globals globals)
    	{
    		Frame f = PairFrame.nil;
    		if (exp != Compound.nil && exp.cdr == Compound.nil)
        	{
        		// The argument is bound under z1429 without being evaluated.
        		f=f.addBinding(new Binding(priroNo_1_t_tsd_HfofsbmFyufotjpot_NTGmfyHsjeMjcUpEbubHsjeWjfx_TpsuTfuujoht_drarovel.xxxx.z1429, (Flowable)exp.car));
    			return f;
        	}
        	else
        	return KStream.theEmptyStream;
    	}
    }
}
