/*
 * Defines a single-argument closure atom that follows the same pattern as the string ascending
 * one, with its own atoms. apply binds its one argument to z1429 in a frame on top of the captured
 * environment, and rejects any other argument count with an exception. With that environment it
 * builds an executor from m468 and the z1459 binding. It then applies the executor to the pattern
 * (m460 m500), created on the first call and kept in the shared z1501 slot. The executor's stream
 * is the return value.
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
    public class MSFlexGridLib_SortSettings_flexSortStringNoCaseAscending : ClosureAtom
    {
    	/// <summary>
    	/// The captured environment becomes the enclosing scope for each call's argument frame.
    	/// </summary>
    	public MSFlexGridLib_SortSettings_flexSortStringNoCaseAscending(Environment env) : base(env) {}

    	/// <summary>
    	/// All of the work happens in apply: bind, build the executor, fetch or create the pattern,
    	/// then run. Zero or several arguments stop at the exception.
    	/// </summary>
    	public override Flowable apply(Compound args, Flowable exp, Globals globals)
    	{
    		Environment newenv = null;
    		Flowable match = null;
    		match = bindArguments(args,newenv,globals);
    		// Identity with the shared empty stream is the only failure signal checked.
    		if (match == KStream.theEmptyStream)
    		    throw new Exception("Map out the language");
    		// The frame is recovered from the Flowable's head and adjoined to the captured
    		// environment.
    		newenv = env.adjoin((Frame)match.getHead());
    		// Looking up z1459 in newenv lets the freshly bound argument frame take part in the
    		// lookup.
    		Flowable executor=MUtils.the_sexecuting(priroNo_1_t_tsd_HfofsbmFyufotjpot_NTGmfyHsjeMjcUpEbubHsjeWjfx_TpsuTfuujoht_drarovel.xxxx.m468,newenv.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_NTGmfyHsjeMjcUpEbubHsjeWjfx_TpsuTfuujoht_drarovel.xxxx.z1459));
    		Compound pattern;
    		// The slot is null until the first call stores a pattern; after that it is reused.
    		if (priroNo_1_t_tsd_HfofsbmFyufotjpot_NTGmfyHsjeMjcUpEbubHsjeWjfx_TpsuTfuujoht_drarovel.xxxxx.z1501 != null)
    		pattern=priroNo_1_t_tsd_HfofsbmFyufotjpot_NTGmfyHsjeMjcUpEbubHsjeWjfx_TpsuTfuujoht_drarovel.xxxxx.z1501;
    		else
    		{
    		// The pattern is m460 followed by m500, terminated by Compound.nil.
    		pattern = new Compound( (Sexp)priroNo_1_t_tsd_HfofsbmFyufotjpot_NTGmfyHsjeMjcUpEbubHsjeWjfx_TpsuTfuujoht_drarovel.xxxxx.m460,new Compound( (Sexp) priroNo_1_t_tsd_HfofsbmFyufotjpot_NTGmfyHsjeMjcUpEbubHsjeWjfx_TpsuTfuujoht_drarovel.xxxxx.m500, (Compound)Compound.nil)); 
    		priroNo_1_t_tsd_HfofsbmFyufotjpot_NTGmfyHsjeMjcUpEbubHsjeWjfx_TpsuTfuujoht_drarovel.xxxxx.z1501=pattern;
    		}
    		// The executor's result is passed back to the caller unforced.
    		return executor.apply(pattern,null,globals);
    	}

        /// <summary>
        /// Only a non-empty list whose tail is nil, such as (x), passes; () and (x y) return the
        /// empty stream.
        /// </summary>
        public Flowable bindArguments(Compound exp, Environment env, Globals globals)
    	{
    		Frame f = PairFrame.nil;
    		if (exp != Compound.nil && exp.cdr == Compound.nil)
        	{
        		// The first element is bound to z1429 exactly as supplied.
        		f=f.addBinding(new Binding(priroNo_1_t_tsd_HfofsbmFyufotjpot_NTGmfyHsjeMjcUpEbubHsjeWjfx_TpsuTfuujoht_drarovel.xxxx.z1429, (Flowable)exp.car));
    			return f;
        	}
        	else
        	return KStream.theEmptyStream;
    	}
    }
}
