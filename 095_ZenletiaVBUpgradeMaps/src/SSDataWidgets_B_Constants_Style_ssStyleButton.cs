/*
 * A closure that takes exactly one argument, binds it to the symbol x in a new frame layered over
 * its captured environment, and then calls the function found under :id in that extended
 * environment. The argument list for that call is built once from GridMappingTable.m3174 and
 * cached in GridMappingTable.m3366, so later calls reuse the same list. apply depends on
 * BuildFrame to check the argument count and throws when it fails.
 */
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpotubout_Tuzmf_drarovel;

namespace Zenletia.VBUpgrade.Maps
{
	[System.Serializable()]
	public class SSDataWidgets_B_Constants_Style_ssStyleButton: Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		public SSDataWidgets_B_Constants_Style_ssStyleButton( Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : base(env)
		{
		}

		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Environment genv = null;
			// set up
			{
				// genv is still null here, and BuildFrame never reads its env parameter, so only
				// args decides the result.
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable genv1 = this.BuildFrame( args,  genv, globals);
				// The empty stream is compared by reference and means the argument count was
				// wrong. Zero arguments or two arguments both end in this exception.
				if ( (object)genv1 == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
					throw new System.Exception("Map out the language" );
				}
				else {
					// The cast requires the head of BuildFrame's result to be a Frame. adjoin
					// places the new frame in front of the closure's captured environment.
					genv = this.env.adjoin( (Zenletia.Kablok.Runtime.evaluator.environments.Frame) genv1.getHead());
				}
			}
			//code
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable func = genv.lookupVariable(Keywords.IdKeyword);
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound genv2 ;
				// Lazy cache: on the first call, m3366 is null, so a one-element list holding
				// m3174 is built and stored. Every later call reuses that same Compound instance.
				if (GridMappingTable.m3366 != null) genv2 = GridMappingTable.m3366; else {
					genv2 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound( (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)GridMappingTable.m3174, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
					GridMappingTable.m3366 = genv2;
				}
				// Null is passed for exp, so the called function gets only the cached argument
				// list and globals.
				return func.apply(genv2, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
			}
		}	

		/// <summary>
		/// For example, the list (a) gives a frame binding x to a, while nil or (a b) gives
		/// KStream.theEmptyStream.
		/// </summary>
		public Flowable BuildFrame(Compound exp, Environment env, Globals globals)
		{
			Frame aenv = PairFrame.nil;
			if((object)exp != (object)Compound.nil && (object)exp.cdr == (object)Compound.nil) {
				aenv = aenv.addBinding(new Binding(Keywords.XSymbol, (Flowable) exp.car));
				return aenv;
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

		}


	}
}
