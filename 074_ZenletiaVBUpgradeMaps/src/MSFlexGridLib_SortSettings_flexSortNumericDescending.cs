/*
 * Defines a one-argument closure atom that works in the same way as the numeric ascending one,
 * with different atoms. apply checks that there is a single argument, binds it to z1429 on top of
 * the captured environment, and hands off to applyBody. applyBody calls the z1485 function with
 * the m486 value and the m494 atom, draining every solution of that call for its effects alone. It
 * then applies an executor, built from m468 and z1459, to the pattern (m460 z1495), which is
 * cached in the shared m496 slot after the first call. The stream from that executor is the
 * result.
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
    public class MSFlexGridLib_SortSettings_flexSortNumericDescending : ClosureAtom
    {
    	/// <summary>
    	/// The captured environment becomes the parent of the frame that apply adds for each call.
    	/// </summary>
    	public MSFlexGridLib_SortSettings_flexSortNumericDescending(Environment env) : base(env) {}

    	/// <summary>
    	/// The binding has to succeed before anything else runs. Any argument count other than one
    	/// raises a plain Exception before applyBody is reached.
    	/// </summary>
    	public override Flowable apply(Compound args, Flowable exp, Globals globals)
    	{
    		Environment newenv = null;
    		Flowable match = null;
    		match = bindArguments(args,newenv,globals);
    		// Binding failure is detected by identity with the singleton empty stream, not by
    		// inspecting its contents.
    		if (match == KStream.theEmptyStream)
    		    throw new Exception("Map out the language");
    		// The returned frame is a Flowable, so its head is taken and cast back to Frame before
    		// being adjoined.
    		newenv = env.adjoin((Frame)match.getHead());
    		return applyBody(newenv,globals);
    	}

    	public Flowable applyBody(Environment env,Globals globals)
    	{
    		// The z1485 call receives a list of the m486 value followed by the m494 atom. It is
    		// fully forced here and its values are dropped, so only its effects matter before the
    		// executor runs.
    		env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_NTGmfyHsjeMjcUpEbubHsjeWjfx_TpsuTfuujoht_drarovel.xxxx.z1485).apply(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_NTGmfyHsjeMjcUpEbubHsjeWjfx_TpsuTfuujoht_drarovel.xxxx.m486).crossCons(((Sexp)priroNo_1_t_tsd_HfofsbmFyufotjpot_NTGmfyHsjeMjcUpEbubHsjeWjfx_TpsuTfuujoht_drarovel.xxxxx.m494).crossCons(Compound.nil)),null,globals).forceAllSolutions();
    		// The executor is looked up anew on each call, so a changed z1459 binding is picked
    		// up.
    		Flowable executor=MUtils.the_sexecuting(priroNo_1_t_tsd_HfofsbmFyufotjpot_NTGmfyHsjeMjcUpEbubHsjeWjfx_TpsuTfuujoht_drarovel.xxxx.m468,env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_NTGmfyHsjeMjcUpEbubHsjeWjfx_TpsuTfuujoht_drarovel.xxxx.z1459));
    		Compound pattern;
    		// Built once and shared: a null slot means no call has stored the pattern yet.
    		if (priroNo_1_t_tsd_HfofsbmFyufotjpot_NTGmfyHsjeMjcUpEbubHsjeWjfx_TpsuTfuujoht_drarovel.xxxxx.m496 != null)
    		pattern=priroNo_1_t_tsd_HfofsbmFyufotjpot_NTGmfyHsjeMjcUpEbubHsjeWjfx_TpsuTfuujoht_drarovel.xxxxx.m496;
    		else
    		{
    		// The pattern is m460 followed by z1495, closed with Compound.nil.
    		pattern = new Compound( (Sexp)priroNo_1_t_tsd_HfofsbmFyufotjpot_NTGmfyHsjeMjcUpEbubHsjeWjfx_TpsuTfuujoht_drarovel.xxxxx.m460,new Compound( (Sexp) priroNo_1_t_tsd_HfofsbmFyufotjpot_NTGmfyHsjeMjcUpEbubHsjeWjfx_TpsuTfuujoht_drarovel.xxxxx.z1495, (Compound)Compound.nil)); 
    		priroNo_1_t_tsd_HfofsbmFyufotjpot_NTGmfyHsjeMjcUpEbubHsjeWjfx_TpsuTfuujoht_drarovel.xxxxx.m496=pattern;
    		}
    		// The executor's stream is handed back unforced, for the caller to consume.
    		return executor.apply(pattern,null,globals);
    	}

        /// <summary>
        /// Succeeds only for a list of exactly one element. An empty list or a longer one gives the
        /// empty stream, which apply turns into an exception.
        /// </summary>
        public Flowable bindArguments(Compound exp, Environment env, Globals globals)
    	{
    		Frame f = PairFrame.nil;
    		if (exp != Compound.nil && exp.cdr == Compound.nil)
        	{
        		// The single argument is bound to z1429 as given.
        		f=f.addBinding(new Binding(priroNo_1_t_tsd_HfofsbmFyufotjpot_NTGmfyHsjeMjcUpEbubHsjeWjfx_TpsuTfuujoht_drarovel.xxxx.z1429, (Flowable)exp.car));
    			return f;
        	}
        	else
        	return KStream.theEmptyStream;
    	}
    }
}
