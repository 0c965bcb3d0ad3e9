/*
 * Implements the ResTo method that PairConstructor3 installs. apply requires exactly two arguments
 * and binds them to Object and Type in a fresh frame. It adjoins that frame to the closure's
 * environment, then applies whatever FormPropArrow names to a list built from Property, the Values
 * segment, Object and Type.
 */
#pragma warning disable 108
using System;
using Zenletia.VBUpgrade;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.exceptions;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_gpsnt_mtq
{
	[Serializable()]
	public class PairClosure:ClosureAtom {
		public Flowable ParseArgs( Compound exp , Environment env , Globals globals ) {
			Frame _cframe_ = PairFrame.nil;
			// (o t) binds Object = o and Type = t. (o) or (o t u) give the empty stream, which
			// apply routes to its fallback.
			if (exp.Length() == 2) {
				_cframe_ = _cframe_.addBinding( new Binding( FormSymbols.Object , (Flowable) exp.car));
				exp = exp.cdr;
				_cframe_ = _cframe_.addBinding( new Binding( FormSymbols.Type , (Flowable) exp.car));
				exp = exp.cdr;
				return _cframe_;
			}
			else
				return KStream.theEmptyStream;
		}
		public Flowable ExpandBody( Environment env , Globals globals ) {
			// Values is bound as a segment and goes through crossAppend, while the other three go
			// through crossCons. Property and Values are the names that PairConstructor3.match
			// binds.
			return env.lookupVariable( FormSymbols.FormPropArrow ).apply( env.lookupVariable( FormSymbols.Property ).crossCons(
env.lookupVariable( FormSymbols.Values ).crossAppend(
env.lookupVariable( FormSymbols.Object ).crossCons(
env.lookupVariable( FormSymbols.Type ).crossCons( Compound.nil ))))
 , null , globals );
		}
		public int closureid = 0;
		public PairClosure(int cid,Environment env,Globals globals):base (env){
			this.closureid = cid;
		}
		//main part of closures
		public override Flowable apply( Compound args , Flowable exp , Globals globals) {
			Flowable to_return = null;
			Flowable result = null; 
			switch(closureid){
			case 0:
				result = ParseArgs(args ,  env , globals );
				if(result != KStream.theEmptyStream){
					to_return = ExpandBody( env.adjoin((Frame) result.getHead()) , globals );
				}
			break;
			}
			// If ParseArgs failed, CallxOperator yields the empty stream, a symbol is returned
			// unchanged, and any other exp throws OutOfTheLanguageException.
			if(result == KStream.theEmptyStream){
				if (exp == FormSymbols.CallxOperator) 
					to_return = KStream.theEmptyStream;
				else if (exp is SymbolAtom) 
					to_return = (SymbolAtom) exp;
				else
					throw new OutOfTheLanguageException(exp);
			}
				
			return to_return;
		}
		//copy methods
		public override ClosureAtom getcopy(Environment env) {
			return new PairClosure(closureid,env,null);
		}
	
	}
}
