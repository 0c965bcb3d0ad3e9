/*
 * Implements a one-argument closure for the Kablok evaluator. apply binds its single argument
 * under the symbol e through z11717, then looks up segment and log-was-not-upgraded-func in the
 * captured environment extended with that frame. It calls segment and passes its result as the
 * arguments of the not-upgraded function, then applies that call's result to a one-element list
 * holding the bound argument. The list for segment is created on first use and kept in a static
 * field of xxxxx.
 */
using Zenletia.VBUpgrade.Maps.priroNo_2_t_tsd_HfofsbmFyufotjpot_UsvfECHsjeMjcUpEbubHsjeWjfxUsvfEC_WbmvfJufnt_drarovel;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator.primitives;
using Zenletia.Kablok.Runtime.parser;

/// <summary>
///Zenletia.VBUpgrade.Maps._PRIDALIN_TrueDBGrid_ValueItems_Validate
/// </summary>
namespace Zenletia.VBUpgrade.Maps
{
  [System.Serializable]
  public class _PRIDALIN_TrueDBGrid_ValueItems_Validate : ClosureAtom
	{
		/// <summary>
		/// The defining environment goes to the base; apply later extends the inherited env with
		/// each call's argument frame.
		/// </summary>
		public _PRIDALIN_TrueDBGrid_ValueItems_Validate(Environment env) : base(env)  
		{
		}

		/// <summary>
		/// exp is never read; only args matters.
		/// </summary>
		override public Flowable apply( Compound args, Flowable exp, Globals globals)
		{
			// Passing null is harmless because z11717 never reads its env parameter.
			Environment localEnv = null;
			Flowable first = z11717(args, localEnv, globals);
			// The empty stream marks an arity mismatch. Both an empty list and a list such as (a
			// b), whose cdr is not nil, end here.
			if (first == KStream.theEmptyStream) throw new System.Exception("Map out the language");
			// The extension is of the closure's captured env, not a caller's, and all three
			// lookups below run against it.
			localEnv = env.adjoin ((Frame)first.getHead());
 			Flowable notUpgraded = localEnv.lookupVariable (priroNo_2_t_tsd_HfofsbmFyufotjpot_UsvfECHsjeMjcUpEbubHsjeWjfxUsvfEC_WbmvfJufnt_drarovel.xxxx.z11713);
 			Flowable segment = localEnv.lookupVariable (priroNo_2_t_tsd_HfofsbmFyufotjpot_UsvfECHsjeMjcUpEbubHsjeWjfxUsvfEC_WbmvfJufnt_drarovel.xxxx.m1590);
 			Compound segmentArgs = priroNo_2_t_tsd_HfofsbmFyufotjpot_UsvfECHsjeMjcUpEbubHsjeWjfxUsvfEC_WbmvfJufnt_drarovel.xxxxx.m1720;
 			// Lazy one-time set-up: a one-element list of z11719 is built once and stored back in
 			// the shared static field, so later calls reuse it.
 			if (segmentArgs == null)
 			{
				segmentArgs = priroNo_2_t_tsd_HfofsbmFyufotjpot_UsvfECHsjeMjcUpEbubHsjeWjfxUsvfEC_WbmvfJufnt_drarovel.xxxxx.m1720 = new Compound(priroNo_2_t_tsd_HfofsbmFyufotjpot_UsvfECHsjeMjcUpEbubHsjeWjfxUsvfEC_WbmvfJufnt_drarovel.xxxxx.z11719, Compound.nil);
			}
 			Flowable segmentResult = segment.apply (segmentArgs, null, globals) ; 
 			// crossAppend turns segment's result into the argument list, where the argument below
 			// is wrapped with crossCons instead.
 			Flowable notUpgradedArgs = segmentResult.crossAppend (Compound.nil) ; 
 			// The value returned here is itself applied next, so it must be applicable.
 			Flowable logger = notUpgraded.apply (notUpgradedArgs, null, globals) ; 
 			// Reads back the argument that z11717 bound under e.
 			Flowable expression = localEnv.lookupVariable (priroNo_2_t_tsd_HfofsbmFyufotjpot_UsvfECHsjeMjcUpEbubHsjeWjfxUsvfEC_WbmvfJufnt_drarovel.xxxx.m1652) ; 
 			Flowable expressionArgs = expression.crossCons (Compound.nil) ; 
 			Flowable result = logger.apply (expressionArgs, null, globals) ; 
			return result;
		}
		
		/// <summary>
		/// With exactly one argument, such as (x), returns a frame binding e to x. With nil or (x
		/// y) it returns the empty stream, which apply treats as failure.
		/// </summary>
		public Flowable z11717(Compound exp, Environment env, Globals globals )
		{
			Frame localFrame = PairFrame.nil;
			// nil is tested first so cdr is never read from an empty list.
			if (((exp==Compound.nil) == false) && (exp.cdr==Compound.nil))
			{
			localFrame = localFrame.addBinding(new Binding(priroNo_2_t_tsd_HfofsbmFyufotjpot_UsvfECHsjeMjcUpEbubHsjeWjfxUsvfEC_WbmvfJufnt_drarovel.xxxx.m1652, (Flowable)exp.car));
			return localFrame;
			}
			else
			{	
			return KStream.theEmptyStream;
			}
		}
	}
}
