/*
 * Implements a closure that takes exactly one argument, binds it under the symbol xxxx.z1539 in a
 * frame added to the inherited environment, and then evaluates a fixed chain of calls there.
 * BindArguments checks the argument count and builds the frame, and apply throws when that check
 * fails. The function bound to z1535 receives a statically cached one-element list holding
 * xxxxx.m546, and its result feeds the function bound to m540. Whatever that call returns is
 * finally applied to the bound argument.
 */
using System;
namespace Zenletia.VBUpgrade.Maps
{
	[Serializable]
	public class SHDocVwCtl_ShellWindowTypeConstants_SWC_BROWSER : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom    
	{
				/// <summary>
				/// The environment handed to the base class here is the one apply later extends
				/// with the argument frame.
				/// </summary>
				public SHDocVwCtl_ShellWindowTypeConstants_SWC_BROWSER  (Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : base (env) { }

		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable  exp, Zenletia.Kablok.Runtime.evaluator.Globals  globals) 
		{
			 Zenletia.Kablok.Runtime.evaluator.environments.Environment  env_i = null;
			 // Validation and frame building run before any environment work, so the environment
			 // is only extended for a call of the right shape.
			 Zenletia.Kablok.Runtime.evaluator.streams.Flowable bindings  = BindArguments(  args,   env_i,   globals) ;

			// theEmptyStream is the marker BindArguments returns for a wrong argument count, and
			// it is compared by reference.
			if (bindings  == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) 
			{
				// A call with () or with (a b) reaches this throw, so none of the lookups below
				// run.
				throw new System.Exception("Map out the language");
			}
			else 
			{
				// The frame came back typed as Flowable, so getHead yields it and the cast
				// restores Frame; adjoining it to the inherited env lets lookups through env_i
				// find z1539.
				env_i = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) bindings .getHead());
				// Read inside out: z1535's function gets the list cached in xxxxx.z1547, which is
				// built as (m546) on first use and reused afterwards. Its result, crossAppended
				// with nil, goes to m540's function, and the returned function is applied to the
				// bound argument consed onto nil. Each apply passes null for exp.
				return env_i.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TIEpdWx_TifmmXjoepxUzqfDpotubout_drarovel.xxxx.m540).apply(env_i.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TIEpdWx_TifmmXjoepxUzqfDpotubout_drarovel.xxxx.z1535).apply((Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TIEpdWx_TifmmXjoepxUzqfDpotubout_drarovel.xxxxx.z1547 != null ? Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TIEpdWx_TifmmXjoepxUzqfDpotubout_drarovel.xxxxx.z1547 : ( Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TIEpdWx_TifmmXjoepxUzqfDpotubout_drarovel.xxxxx.z1547 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TIEpdWx_TifmmXjoepxUzqfDpotubout_drarovel.xxxxx.m546, ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)  )  )  ,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossAppend( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) ,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).apply(env_i.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TIEpdWx_TifmmXjoepxUzqfDpotubout_drarovel.xxxx.z1539).crossCons( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) ,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
			}
		}
		/// <summary>
		/// Yields a one-binding frame for exactly one argument and theEmptyStream otherwise. For
		/// example, (a) gives a frame mapping z1539 to a, () fails the nil test, and (a b) fails
		/// because its cdr is not nil.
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
                // exp.car is cast to Flowable, so a first element of another type throws
                // InvalidCastException here instead of reaching apply.
                frame = frame.addBinding(
                new Zenletia.Kablok.Runtime.evaluator.environments.Binding(
                    Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TIEpdWx_TifmmXjoepxUzqfDpotubout_drarovel.xxxx.z1539,
                    (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                // Returned as a Flowable, and apply unwraps it through getHead before adjoining.
                return frame;
            }
        }
    }
}
