/*
 * Binds the single call argument into a new frame on top of the closure's environment. It applies
 * the function bound to Symbols.z1969 to a list made from Nil.m970. It then applies the result to
 * a one-element list holding the bound argument. Any other argument count raises an exception.
 */
using System;
using Atoms = Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Streams = Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;

namespace Zenletia.VBUpgrade.Maps {

	[Serializable]
	public class MSFlexGridLib_MSFlexGrid_AllowBigSelection : ClosureAtom {

		public  MSFlexGridLib_MSFlexGrid_AllowBigSelection( Environment env ) : base( env ) {}

		
		public override Streams.Flowable apply( Compound args, Streams.Flowable exp, Globals globals ) {
			Environment tempEnv = null;
			Streams.Flowable z = bindArguments( args, tempEnv, globals );
			// bindArguments signals a wrong argument count with theEmptyStream. For args (a) a
			// frame comes back; for () or (a b) this throw is taken.
			if ( z ==  Streams.KStream.theEmptyStream ) { throw new Exception( "Map out the language" ) ; } 
			tempEnv = env.adjoin( (Frame)z.getHead() );
			return tempEnv.lookupVariable(Symbols.z1969).apply( ((Sexp)Nil.m970).crossAppend( (Streams.Flowable)Compound.nil ), null, globals ).apply( tempEnv.lookupVariable(Symbols.m968).crossCons( (Streams.Flowable)Compound.nil ), null, globals );
		}public Streams.Flowable bindArguments( Compound exp, Environment env, Globals globals ) {
			Frame cframe = PairFrame.nil;
			// Passes only when exactly one argument is present: exp is not nil and its cdr is nil.
			// The lone car is then bound to Symbols.m968.
			if ( !( exp ==  Compound.nil || exp.cdr !=  Compound.nil ) ) { cframe = cframe.addBinding( new Binding( Symbols.m968, (Streams.Flowable) exp.car ) ); return cframe; }
			return Streams.KStream.theEmptyStream;
		}
	}
}
