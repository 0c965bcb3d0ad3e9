/*
 * Rewrites a grid selection event form. The arguments are first bound under Symbols.z1817 by
 * MUtils.mmpat. matchEvent then checks the bound head against an argument-free m822 form and,
 * failing that, an argument-free m828 form. A match leads to a call of the function bound to
 * Symbols.z1823 with quoted values naming the SelectionChanged event. No match gives Compound.nil.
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
	public class MSFlexGridLib_MSFlexGrid_SelChange : ClosureAtom {

		public  MSFlexGridLib_MSFlexGrid_SelChange( Environment env ) : base( env ) {}

		
		public override Streams.Flowable apply( Compound args, Streams.Flowable exp, Globals globals ) {
			Environment tempEnv = null;
			tempEnv = MUtils.mmpat( Symbols.z1817, args, env );
			return matchEvent( tempEnv, globals );
		}public Streams.Flowable matchEvent( Environment env, Globals globals ) {
			// Depends on apply having run mmpat first. The expression to classify is the head of
			// the z1817 binding in that environment.
			Sexp matchData = env.lookupVariable(Symbols.z1817).getHead();
			Streams.Flowable matchResult = null;
			Frame cframe = PairFrame.nil;
			// The m822 form produces five quoted items: Nil.m824, "SelectionChanged",
			// "System.EventArgs", "System.EventHandler" and Symbols.z1825. The m828 form below
			// produces three: Symbols.z1829, the event name and Nil.m830.
			if ( ( matchResult = matchFirstForm( matchData, cframe, env, globals ) ) !=  Streams.KStream.theEmptyStream ) { 	env = env.adjoin( (Frame)matchResult.getHead() ); return env.lookupVariable(Symbols.z1823).apply( ((Sexp)(new Atoms.QuotedAtom(Nil.m824))).crossCons( ((Sexp)(new Atoms.QuotedAtom(new Atoms.StringAtom("SelectionChanged")))).crossCons( ((Sexp)(new Atoms.QuotedAtom(new Atoms.StringAtom("System.EventArgs")))).crossCons( ((Sexp)(new Atoms.QuotedAtom(new Atoms.StringAtom("System.EventHandler")))).crossCons( ((Sexp)(new Atoms.QuotedAtom(Symbols.z1825))).crossCons( (Streams.Flowable)Compound.nil ) ) ) ) ), null, globals );
			}
			else if ( ( matchResult = matchSecondForm( matchData, cframe, env, globals ) ) !=  Streams.KStream.theEmptyStream ) { 	env = env.adjoin( (Frame)matchResult.getHead() ); return env.lookupVariable(Symbols.z1823).apply( ((Sexp)(new Atoms.QuotedAtom(Symbols.z1829))).crossCons( ((Sexp)(new Atoms.QuotedAtom(new Atoms.StringAtom("SelectionChanged")))).crossCons( ((Sexp)(new Atoms.QuotedAtom(Nil.m830))).crossCons( (Streams.Flowable)Compound.nil ) ) ), null, globals );
			}
			matchResult = PairFrame.nil;
			// Reaching here means neither form matched. The plain empty list is returned instead
			// of theEmptyStream.
			return Compound.nil;
		}public Streams.Flowable matchSecondForm( Sexp exp, Frame cframe, Environment env, Globals globals ) {
			Sexp bindingExpression;
			// Null means exp is not headed by m828. Otherwise the cdr of the returned compound
			// holds its arguments.
			if ( ( bindingExpression = WfeHelper.wfeFunctorCheckExpression( exp, (Sexp) Symbols.m828) ) !=  null ) {
				return matchSecondFormArgs( ((Compound)bindingExpression).cdr, cframe, env, globals );
			}
			return Streams.KStream.theEmptyStream;
		}public Streams.Flowable matchSecondFormArgs( Compound exp, Frame cframe, Environment env, Globals globals ) {
			// Succeeds only for zero arguments and returns the still-empty starting frame.
			// Adjoining it in matchEvent therefore binds nothing new.
			if ( exp ==  Compound.nil ) { return cframe; }
			return Streams.KStream.theEmptyStream;
		}public Streams.Flowable matchFirstForm( Sexp exp, Frame cframe, Environment env, Globals globals ) {
			Sexp bindingExpression;
			if ( ( bindingExpression = WfeHelper.wfeFunctorCheckExpression( exp, (Sexp) Symbols.m822) ) !=  null ) {
				return matchFirstFormArgs( ((Compound)bindingExpression).cdr, cframe, env, globals );
			}
			return Streams.KStream.theEmptyStream;
		}public Streams.Flowable matchFirstFormArgs( Compound exp, Frame cframe, Environment env, Globals globals ) {
			// Zero arguments after m822 are required here as well. (m822 a) yields theEmptyStream.
			if ( exp ==  Compound.nil ) { return cframe; }
			return Streams.KStream.theEmptyStream;
		}
	}
}
