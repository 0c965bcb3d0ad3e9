/*
 * Rewrites a grid event form by pattern matching. apply binds the incoming arguments under
 * Symbols.z1817 through MUtils.mmpat. matchEvent then reads back the head of that binding and
 * tries two argument-free forms in a fixed order. Each successful match calls the function bound
 * to Symbols.z1823 with quoted values naming the CellEnter event. An input fitting neither form
 * yields Compound.nil.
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
	public class MSFlexGridLib_MSFlexGrid_RowColChange : ClosureAtom {

		public  MSFlexGridLib_MSFlexGrid_RowColChange( Environment env ) : base( env ) {}

		
		public override Streams.Flowable apply( Compound args, Streams.Flowable exp, Globals globals ) {
			Environment tempEnv = null;
			tempEnv = MUtils.mmpat( Symbols.z1817, args, env );
			return matchEvent( tempEnv, globals );
		}public Streams.Flowable matchEvent( Environment env, Globals globals ) {
			// Reads the value that mmpat bound in apply. matchEvent therefore expects the
			// environment returned by mmpat, not the closure's own env.
			Sexp matchData = env.lookupVariable(Symbols.z1817).getHead();
			Streams.Flowable matchResult = null;
			Frame cframe = PairFrame.nil;
			// The m822 form is tried first and builds a five-element list: Nil.m824, "CellEnter",
			// the DataGridView cell event args and handler type names, then Symbols.z1825. The
			// second form is tried only if this one fails.
			if ( ( matchResult = matchFirstForm( matchData, cframe, env, globals ) ) !=  Streams.KStream.theEmptyStream ) { 	env = env.adjoin( (Frame)matchResult.getHead() ); return env.lookupVariable(Symbols.z1823).apply( ((Sexp)(new Atoms.QuotedAtom(Nil.m824))).crossCons( ((Sexp)(new Atoms.QuotedAtom(new Atoms.StringAtom("CellEnter")))).crossCons( ((Sexp)(new Atoms.QuotedAtom(new Atoms.StringAtom("System.Windows.Forms.DataGridViewCellEventArgs")))).crossCons( ((Sexp)(new Atoms.QuotedAtom(new Atoms.StringAtom("System.Windows.Forms.DataGridViewCellEventHandler")))).crossCons( ((Sexp)(new Atoms.QuotedAtom(Symbols.z1825))).crossCons( (Streams.Flowable)Compound.nil ) ) ) ) ), null, globals );
			}
			else if ( ( matchResult = matchSecondForm( matchData, cframe, env, globals ) ) !=  Streams.KStream.theEmptyStream ) { 	env = env.adjoin( (Frame)matchResult.getHead() ); return env.lookupVariable(Symbols.z1823).apply( ((Sexp)(new Atoms.QuotedAtom(Symbols.z1829))).crossCons( ((Sexp)(new Atoms.QuotedAtom(new Atoms.StringAtom("CellEnter")))).crossCons( ((Sexp)(new Atoms.QuotedAtom(Nil.m830))).crossCons( (Streams.Flowable)Compound.nil ) ) ), null, globals );
			}
			matchResult = PairFrame.nil;
			// Returns the empty list rather than theEmptyStream, so a caller gets an ordinary
			// empty value when no form matched.
			return Compound.nil;
		}public Streams.Flowable matchSecondForm( Sexp exp, Frame cframe, Environment env, Globals globals ) {
			Sexp bindingExpression;
			// The check yields null unless exp has functor m828. The cdr of the returned compound
			// is that call's argument list.
			if ( ( bindingExpression = WfeHelper.wfeFunctorCheckExpression( exp, (Sexp) Symbols.m828) ) !=  null ) {
				return matchSecondFormArgs( ((Compound)bindingExpression).cdr, cframe, env, globals );
			}
			return Streams.KStream.theEmptyStream;
		}public Streams.Flowable matchSecondFormArgs( Compound exp, Frame cframe, Environment env, Globals globals ) {
			// Only an empty argument list matches, and the unchanged starting frame comes back, so
			// a match adds no bindings. For example, (m828 x) fails.
			if ( exp ==  Compound.nil ) { return cframe; }
			return Streams.KStream.theEmptyStream;
		}public Streams.Flowable matchFirstForm( Sexp exp, Frame cframe, Environment env, Globals globals ) {
			Sexp bindingExpression;
			if ( ( bindingExpression = WfeHelper.wfeFunctorCheckExpression( exp, (Sexp) Symbols.m822) ) !=  null ) {
				return matchFirstFormArgs( ((Compound)bindingExpression).cdr, cframe, env, globals );
			}
			return Streams.KStream.theEmptyStream;
		}public Streams.Flowable matchFirstFormArgs( Compound exp, Frame cframe, Environment env, Globals globals ) {
			// Same rule for the m822 form: any argument after the functor makes the match fail.
			if ( exp ==  Compound.nil ) { return cframe; }
			return Streams.KStream.theEmptyStream;
		}
	}
}
