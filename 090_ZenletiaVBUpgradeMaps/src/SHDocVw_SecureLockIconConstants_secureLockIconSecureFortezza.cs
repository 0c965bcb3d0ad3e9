/*
 * Implements a one-argument closure that binds its argument to "x" (xxxx.m12) in a frame joined to
 * the inherited environment. It then applies the ":id" function (xxxx.m54) from that environment
 * to a one-element list holding "System.Windows.Forms.WebBrowserEncryptionLevel.Fortezza".
 * BindArguments enforces the single argument, and apply throws otherwise. The list is built on
 * first use and stored in xxxxx.z181, which pairs with the string field m80.
 */
using System;
namespace Zenletia.VBUpgrade.Maps
{
	[Serializable]
	public class SHDocVw_SecureLockIconConstants_secureLockIconSecureFortezza : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom    
	{
				/// <summary>
				/// apply adjoins the argument frame to the environment captured here.
				/// </summary>
				public SHDocVw_SecureLockIconConstants_secureLockIconSecureFortezza  (Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : base (env) { }

		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable  exp, Zenletia.Kablok.Runtime.evaluator.Globals  globals) 
		{
			 Zenletia.Kablok.Runtime.evaluator.environments.Environment  env_i = null;
			 // The frame has to be built and validated before env_i can be created from it.
			 Zenletia.Kablok.Runtime.evaluator.streams.Flowable bindings  = BindArguments(  args,   env_i,   globals) ;

			// A reference match with theEmptyStream means the call did not have exactly one
			// argument.
			if (bindings  == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) 
			{
				// Example: () or (a b c) reaches this point, and no lookup is made.
				throw new System.Exception("Map out the language");
			}
			else 
			{
				// After getHead and the cast, the frame is adjoined so "x" resolves through env_i.
				env_i = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) bindings .getHead());
				// xxxxx.z181 is filled on the first call with a list of m80 and nil and reused
				// afterwards. The cache field and the string field carry unrelated prefixes, so
				// keep this pairing when editing. ":id" is looked up through env_i and applied
				// with exp as null.
				return env_i.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TIEpdWx_TfdvsfMpdlJdpoDpotubout_drarovel.xxxx.m54).apply((Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TIEpdWx_TfdvsfMpdlJdpoDpotubout_drarovel.xxxxx.z181 != null ? Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TIEpdWx_TfdvsfMpdlJdpoDpotubout_drarovel.xxxxx.z181 : ( Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TIEpdWx_TfdvsfMpdlJdpoDpotubout_drarovel.xxxxx.z181 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TIEpdWx_TfdvsfMpdlJdpoDpotubout_drarovel.xxxxx.m80, ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)  )  )  ,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
			}
		}
		/// <summary>
		/// Returns a frame with "x" bound to the only argument, or theEmptyStream when exp is nil
		/// or has a non-nil cdr. For example, (a) is accepted and (a b) is rejected.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindArguments (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{

            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame =
                Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (
            (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) ||
            !(exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) 
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else {
                // The Flowable cast on exp.car throws InvalidCastException when the argument is of
                // another type.
                frame = frame.addBinding(
                new Zenletia.Kablok.Runtime.evaluator.environments.Binding(
                    Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TIEpdWx_TfdvsfMpdlJdpoDpotubout_drarovel.xxxx.m12,
                    (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                // Returned as a Flowable, and apply recovers the frame with getHead.
                return frame;
            }
        }
    }
}
