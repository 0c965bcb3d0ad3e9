/*
 * Implements the ResTo method that AppendConstructor installs. apply wraps every call argument
 * into an Object segment, adjoins that frame to the closure's environment, and applies whatever
 * FormAtArrow names to a list built from X, Y, WidthAndHeight and Object. When exp is
 * CallxOperator, the frame is not expanded directly. It goes through flatmap with a
 * GenericInternalFunction, and call then does the same adjoin and expansion under label 0.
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
	public class AppendClosure:ClosureAtom {
		/// <summary>
		/// Starts from the empty frame, so the returned frame holds only the Object binding that
		/// ExpandWithFrame adds.
		/// </summary>
		public Flowable StartExpansion( Compound exp , Environment env , Globals globals ) {
			Frame _cframe_ = PairFrame.nil;
			return ExpandWithFrame ( exp , exp , _cframe_ , env , globals );
		}
		public Flowable ExpandWithFrame( Compound exp , Compound iseg , Frame cframe , Environment env , Globals globals ) {
			// Binds Object to a segment over all arguments. For example, args (a b c) give Object
			// = segment (a b c). The frame itself is the match result.
			cframe = cframe.addBinding( new Binding( FormSymbols.Object , new SegmentAtom (exp , Compound.nil) ));
return cframe;
		}
		public Flowable ExpandBody( Environment env , Globals globals ) {
			// X and Y go through crossCons, while WidthAndHeight and Object, bound as segments, go
			// through crossAppend. X, Y and WidthAndHeight are the names that
			// AppendConstructor.match binds.
			return env.lookupVariable( FormSymbols.FormAtArrow ).apply( env.lookupVariable( FormSymbols.X ).crossCons(
env.lookupVariable( FormSymbols.Y ).crossCons(
env.lookupVariable( FormSymbols.WidthAndHeight ).crossAppend(
env.lookupVariable( FormSymbols.Object ).crossAppend( Compound.nil ))))
 , null , globals );
		}
		/// <summary>
		/// Selects the case in apply. Only 0 has a case, and any other id makes apply return null.
		/// </summary>
		public int closureid = 0;
		public AppendClosure(int cid,Environment env,Globals globals):base (env){
			this.closureid = cid;
		}
		//main part of closures
		public override Flowable call(int label,Object[] state,Sexp arg) {
			// alpha code
			Flowable alpha = null;
			switch(label){
			case 0:
				// Label 0 and globals in state[0] match what apply passes to
				// GenericInternalFunction. The adjoined environment is stored in the static
				// InternalFunction.addjoinresult before the expansion.
				InternalFunction.addjoinresult = env.adjoin( (Frame) arg.getHead());
				alpha = ExpandBody( InternalFunction.addjoinresult , (Globals) state[0]);
			  break;
			}
			return alpha;
		  }
		public override Flowable apply( Compound args , Flowable exp , Globals globals) {
			Flowable to_return = null;
			Flowable result = null; 
			switch(closureid){
			case 0:
				result = StartExpansion(args ,  env , globals );
				if(result != KStream.theEmptyStream){
					// Outside CallxOperator, the frame's head is adjoined and expanded at once.
					// Under CallxOperator, the frame is flatmapped through call with label 0.
					if(exp != FormSymbols.CallxOperator){
						to_return = ExpandBody( env.adjoin((Frame) result.getHead()) , globals );
					} else {
						to_return = result.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new Object[] { globals }));
					}
				}
			break;
			}
			// This is the fallback when matching yields the empty stream. CallxOperator gives the
			// empty stream, a symbol is returned unchanged, and anything else throws
			// OutOfTheLanguageException.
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
			// Only the id and the new environment carry over. Globals is passed as null, which the
			// constructor does not read.
			return new AppendClosure(closureid,env,null);
		}
	
	}
}
