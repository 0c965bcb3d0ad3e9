/*
 * Defines a closure atom for one argument, set up like the other string variants. apply checks the
 * argument count, binds the argument to z1429 over the captured environment, and fails with an
 * exception for anything other than a single argument. An executor is made from m468 and the z1459
 * value found through the extended environment. It is applied to the pattern (m460 z1505), which
 * is built once and cached in the shared m506 slot. The stream that comes back is returned
 * directly.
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
    public class MSFlexGridLib_SortSettings_flexSortStringNoCaseDescending : ClosureAtom
    {
    	/// <summary>
    	/// The environment held here is extended, not replaced, on every apply.
    	/// </summary>
    	public MSFlexGridLib_SortSettings_flexSortStringNoCaseDescending(Environment env) : base(env) {}

    	/// <summary>
    	/// For (a) the frame binds z1429 to a and execution proceeds. For () or (a b) the exception
    	/// is thrown before any executor exists.
    	/// </summary>
    	public override Flowable apply(Compound args, Flowable exp, Globals globals)
    	{
    		Environment newenv = null;
    		Flowable match = null;
    		match = bindArguments(args,newenv,globals);
    		// The failed-binding case is recognised by reference to the singleton empty stream.
    		if (match == KStream.theEmptyStream)
    		    throw new Exception("Map out the language");
    		// The head of match is the frame built in bindArguments; it is cast and adjoined.
    		newenv = env.adjoin((Frame)match.getHead());
    		// The executor is resolved per call against newenv, so it sees the argument binding.
    		Flowable executor=MUtils.the_sexecuting(priroNo_1_t_tsd_HfofsbmFyufotjpot_NTGmfyHsjeMjcUpEbubHsjeWjfx_TpsuTfuujoht_drarovel.xxxx.m468,newenv.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_NTGmfyHsjeMjcUpEbubHsjeWjfx_TpsuTfuujoht_drarovel.xxxx.z1459));
    		Compound pattern;
    		// A non-null slot means an earlier call already built and stored the pattern.
    		if (priroNo_1_t_tsd_HfofsbmFyufotjpot_NTGmfyHsjeMjcUpEbubHsjeWjfx_TpsuTfuujoht_drarovel.xxxxx.m506 != null)
    		pattern=priroNo_1_t_tsd_HfofsbmFyufotjpot_NTGmfyHsjeMjcUpEbubHsjeWjfx_TpsuTfuujoht_drarovel.xxxxx.m506;
    		else
    		{
    		// The pattern is a two-item list: m460, then z1505.
    		pattern = new Compound( (Sexp)priroNo_1_t_tsd_HfofsbmFyufotjpot_NTGmfyHsjeMjcUpEbubHsjeWjfx_TpsuTfuujoht_drarovel.xxxxx.m460,new Compound( (Sexp) priroNo_1_t_tsd_HfofsbmFyufotjpot_NTGmfyHsjeMjcUpEbubHsjeWjfx_TpsuTfuujoht_drarovel.xxxxx.z1505, (Compound)Compound.nil)); 
    		priroNo_1_t_tsd_HfofsbmFyufotjpot_NTGmfyHsjeMjcUpEbubHsjeWjfx_TpsuTfuujoht_drarovel.xxxxx.m506=pattern;
    		}
    		// The executor's stream is returned as is.
    		return executor.apply(pattern,null,globals);
    	}

        /// <summary>
        /// Returns a frame only for a list of exactly one element, and the empty stream otherwise.
        /// </summary>
        public Flowable bindArguments(Compound exp, Environment env, Globals globals)
    	{
    		Frame f = PairFrame.nil;
    		if (exp != Compound.nil && exp.cdr == Compound.nil)
        	{
        		// The argument is bound to z1429 without evaluation or conversion.
        		f=f.addBinding(new Binding(priroNo_1_t_tsd_HfofsbmFyufotjpot_NTGmfyHsjeMjcUpEbubHsjeWjfx_TpsuTfuujoht_drarovel.xxxx.z1429, (Flowable)exp.car));
    			return f;
        	}
        	else
        	return KStream.theEmptyStream;
    	}
    }
}
