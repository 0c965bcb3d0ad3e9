/*
 * Accepts exactly one argument, binds it to xxxx.m54 over the captured environment, and computes
 * the result from three functions looked up there, one of them fed a cached list holding
 * xxxxx.m86.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime;
using sexpr = Zenletia.Kablok.Runtime.parser.sexpressions;
using System;
using ir=Zenletia.Kablok.Runtime.parser.sexpressions;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.Maps {
	[Serializable]
	public class MSDataListLib_DataCombo_BackColor: ClosureAtom {
		public MSDataListLib_DataCombo_BackColor( Environment env ) : base ( env ) {
			
		}
		public override Flowable apply( Compound args, Flowable exp, Globals globals ) {
			Environment env = null;
			{
				var tmp5_0 = checkArgs2( args, env, globals );
				// Zero arguments or more than one give the empty stream, and the call then aborts
				// with an exception.
				if ( tmp5_0 == KStream.theEmptyStream ) {
					throw new Exception("Map out the language");
				}
				env = this.env.adjoin( (Frame ) tmp5_0.getHead ());
			}
			// The list is built on the first call and stored in xxxxx.z187, so later calls reuse
			// it while that field stays set.
			Compound args1 = xxxxx.z187;
			if ( args1 == null ) {
				args1 = new Compound( (Sexp ) xxxxx.m86, (Compound ) Compound.nil );
				xxxxx.z187 = args1;
			}
			// xxxx.z135 runs on args1, xxxx.z155 runs on that result, and what xxxx.z155 returns
			// is applied to a one-element list holding the bound argument.
			return env.lookupVariable( xxxx.z155 ).apply( env.lookupVariable( xxxx.z135 ).apply( args1, (Flowable ) null, globals ).crossAppend( (Flowable ) Compound.nil ), (Flowable ) null, globals ).apply( env.lookupVariable( xxxx.m54 ).crossCons( (Flowable ) Compound.nil ), (Flowable ) null, globals );
		}
		public Flowable checkArgs2( Compound exp, Environment env, Globals globals ) {
			Frame frame1 = PairFrame.nil;
			if ( exp == Compound.nil || exp.cdr != Compound.nil ) {
				return KStream.theEmptyStream;
			}
			frame1 = frame1.addBinding( new Binding( xxxx.m54, (Flowable ) exp.car ));
			return frame1;
		}
	}
}
