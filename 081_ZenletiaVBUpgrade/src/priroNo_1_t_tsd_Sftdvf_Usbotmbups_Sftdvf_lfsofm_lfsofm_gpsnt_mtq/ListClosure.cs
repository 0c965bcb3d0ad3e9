/*
 * Implements a ResTo method that takes no arguments. apply accepts only an empty argument list and
 * then applies whatever FormArrow names to Props, Fields, Events and FormClass, each looked up in
 * the adjoined environment. A non-empty list yields the empty stream under CallxOperator, returns
 * a symbol unchanged, or throws OutOfTheLanguageException.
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
	public class ListClosure:ClosureAtom {
		public Flowable ExpandBody( Environment env , Globals globals ) {
			// All four values go through crossCons, so none is treated as a segment; the order is
			// Props, Fields, Events, FormClass.
			return env.lookupVariable( FormSymbols.FormArrow ).apply( env.lookupVariable( FormSymbols.Props ).crossCons(
env.lookupVariable( FormSymbols.Fields ).crossCons(
env.lookupVariable( FormSymbols.Events ).crossCons(
env.lookupVariable( FormSymbols.FormClass ).crossCons( Compound.nil ))))
 , null , globals );
		}
		/// <summary>
		/// Id 0 is the only case in apply; with any other id, apply returns null.
		/// </summary>
		public int closureid = 0;
		public ListClosure(int cid,Environment env,Globals globals):base (env){
			this.closureid = cid;
		}
		//main part of closures
		public override Flowable apply( Compound args , Flowable exp , Globals globals) {
			Flowable to_return = null;
			Flowable result = null; 
			switch(closureid){
			case 0:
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
			return new ListClosure(closureid,env,null);
		}
	
	}
}
