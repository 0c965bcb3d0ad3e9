/*
 * Pairs a constructor with its ResTo closure for a two-field form. EmptyConstructor, under
 * FormPropRes with type RPropValue, matches exactly two arguments into File and Desp.
 * EmptyClosure, installed as ResTo, accepts only an empty argument list and applies whatever
 * FormPropResArrow names to File and Desp. Any other argument list reaches the fallback:
 * CallxOperator gives the empty stream, a symbol is returned unchanged, and other input throws
 * OutOfTheLanguageException.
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
	public class EmptyClosure:ClosureAtom {
		public Flowable ExpandBody( Environment env , Globals globals ) {
			// File and Desp both enter through crossCons, File first, then Desp; these are the
			// names EmptyConstructor.match binds.
			return env.lookupVariable( FormSymbols.FormPropResArrow ).apply( env.lookupVariable( FormSymbols.File ).crossCons(
env.lookupVariable( FormSymbols.Desp ).crossCons( Compound.nil ))
 , null , globals );
		}
		/// <summary>
		/// Only id 0 has a case. Any other id leaves result null, so apply returns null.
		/// </summary>
		public int closureid = 0;
		public EmptyClosure(int cid,Environment env,Globals globals):base (env){
			this.closureid = cid;
		}
		//main part of closures
		public override Flowable apply( Compound args , Flowable exp , Globals globals) {
			Flowable to_return = null;
			Flowable result = null; 
			switch(closureid){
			case 0:
				// Only a call with no arguments proceeds. PairFrame.nil serves as the match
				// result, so the expansion relies on names already visible in env.
				if (args == Compound.nil) {
					result = PairFrame.nil;
					to_return = ExpandBody( env.adjoin((Frame) result.getHead()) , globals );
				}
				else
					result = KStream.theEmptyStream;
			break;
			}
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
			// The copy keeps the id and takes the new environment; globals is not carried.
			return new EmptyClosure(closureid,env,null);
		}
	
	}
	// constructo i Variable  
	[Serializable()]
	public class EmptyConstructor:TypeConstructor {
		public static Flowable DefineConstructor( SymbolAtom functor , Environment env , Globals globals ) {
			return env.defineVariable(functor, new EmptyConstructor ( env , globals ));
		}
		public override void execbody( Environment env , Globals globals ) {
			if (!env.IsInitialized()) {
				env.defineMethod( FormSymbols.ResTo , new EmptyClosure(0, env , globals));
			}
		}
		public override Flowable match( Compound exp , Environment env , Globals globals ) {
			Frame _cframe_ = PairFrame.nil;
			// Exactly two elements are required. (f d) binds File = f and Desp = d, while (f) or
			// (f d e) give the empty stream.
			if (exp.Length() == 2) {
				_cframe_ = _cframe_.addBinding( new Binding( FormSymbols.File , (Flowable) exp.car));
				exp = exp.cdr;
				_cframe_ = _cframe_.addBinding( new Binding( FormSymbols.Desp , (Flowable) exp.car));
				exp = exp.cdr;
				return _cframe_;
			}
			else
				return KStream.theEmptyStream;
		}
		public EmptyConstructor(Environment e,Globals g):base(FormSymbols.FormPropRes) {
			this.env = e;
			this.globals = g;	
			this.type = FormSymbols.RPropValue;
			// Construction also binds RPropValue to this instance in the given environment.
			e.defineVariable( FormSymbols.RPropValue , this);
		}
	}
}
