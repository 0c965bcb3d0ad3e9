/*
 * Implements a closure atom that takes exactly one argument, binds it under z1429 in a new frame
 * layered on the captured environment, and then runs applyBody. The body first calls the function
 * bound to z1485 with a list built from the m486 value and the z1487 atom, and drains every
 * solution of that call only for its effects. It then builds an executor from m468 and the current
 * z1459 binding and applies it to a two-element pattern. That pattern is created on first use and
 * kept in the shared z1489 slot. The executor's result stream is what apply returns.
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
    public class MSFlexGridLib_SortSettings_flexSortNumericAscending : ClosureAtom
    {
    	/// <summary>
    	/// The environment passed here is the parent that apply later extends with the one-argument
    	/// frame.
    	/// </summary>
    	public MSFlexGridLib_SortSettings_flexSortNumericAscending(Environment env) : base(env) {}

    	/// <summary>
    	/// Binds the argument and delegates to applyBody. With one argument a, the frame holds
    	/// z1429 = a. With zero or two arguments, bindArguments yields the empty stream and a plain
    	/// Exception is thrown.
    	/// </summary>
    	public override Flowable apply(Compound args, Flowable exp, Globals globals)
    	{
    		Environment newenv = null;
    		Flowable match = null;
    		match = bindArguments(args,newenv,globals);
    		// A failed binding is signalled by returning the shared empty-stream instance, so a
    		// reference comparison is enough.
    		if (match == KStream.theEmptyStream)
    		    throw new Exception("Map out the language");
    		// The frame comes back typed as Flowable, so its head is cast to Frame before it is
    		// adjoined to the captured environment.
    		newenv = env.adjoin((Frame)match.getHead());
    		return applyBody(newenv,globals);
    	}

    	public Flowable applyBody(Environment env,Globals globals)
    	{
    		// forceAllSolutions pulls the whole result stream of the z1485 call so its effects
    		// happen before the executor is built; the values themselves are discarded.
    		env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_NTGmfyHsjeMjcUpEbubHsjeWjfx_TpsuTfuujoht_drarovel.xxxx.z1485).apply(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_NTGmfyHsjeMjcUpEbubHsjeWjfx_TpsuTfuujoht_drarovel.xxxx.m486).crossCons(((Sexp)priroNo_1_t_tsd_HfofsbmFyufotjpot_NTGmfyHsjeMjcUpEbubHsjeWjfx_TpsuTfuujoht_drarovel.xxxxx.z1487).crossCons(Compound.nil)),null,globals).forceAllSolutions();
    		// The executor is rebuilt on each call, from the z1459 binding as seen through the
    		// extended environment.
    		Flowable executor=MUtils.the_sexecuting(priroNo_1_t_tsd_HfofsbmFyufotjpot_NTGmfyHsjeMjcUpEbubHsjeWjfx_TpsuTfuujoht_drarovel.xxxx.m468,env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_NTGmfyHsjeMjcUpEbubHsjeWjfx_TpsuTfuujoht_drarovel.xxxx.z1459));
    		Compound pattern;
    		// Lazy cache: the first call finds the slot null, builds the pattern and stores it,
    		// and later calls that find it set reuse the same compound.
    		if (priroNo_1_t_tsd_HfofsbmFyufotjpot_NTGmfyHsjeMjcUpEbubHsjeWjfx_TpsuTfuujoht_drarovel.xxxxx.z1489 != null)
    		pattern=priroNo_1_t_tsd_HfofsbmFyufotjpot_NTGmfyHsjeMjcUpEbubHsjeWjfx_TpsuTfuujoht_drarovel.xxxxx.z1489;
    		else
    		{
    		// A two-element list of m460 then m488, terminated by Compound.nil.
    		pattern = new Compound( (Sexp)priroNo_1_t_tsd_HfofsbmFyufotjpot_NTGmfyHsjeMjcUpEbubHsjeWjfx_TpsuTfuujoht_drarovel.xxxxx.m460,new Compound( (Sexp) priroNo_1_t_tsd_HfofsbmFyufotjpot_NTGmfyHsjeMjcUpEbubHsjeWjfx_TpsuTfuujoht_drarovel.xxxxx.m488, (Compound)Compound.nil)); 
    		priroNo_1_t_tsd_HfofsbmFyufotjpot_NTGmfyHsjeMjcUpEbubHsjeWjfx_TpsuTfuujoht_drarovel.xxxxx.z1489=pattern;
    		}
    		// Unlike the z1485 call above, this stream is returned without being forced.
    		return executor.apply(pattern,null,globals);
    	}

        /// <summary>
        /// Accepts only a non-nil list with a nil tail, so (x) binds x to z1429 while () and (x y)
        /// both return the empty stream.
        /// </summary>
        public Flowable bindArguments(Compound exp, Environment env, Globals globals)
    	{
    		Frame f = PairFrame.nil;
    		if (exp != Compound.nil && exp.cdr == Compound.nil)
        	{
        		// The element is cast to Flowable as passed, without being evaluated first.
        		f=f.addBinding(new Binding(priroNo_1_t_tsd_HfofsbmFyufotjpot_NTGmfyHsjeMjcUpEbubHsjeWjfx_TpsuTfuujoht_drarovel.xxxx.z1429, (Flowable)exp.car));
    			return f;
        	}
        	else
        	return KStream.theEmptyStream;
    	}
    }
}
