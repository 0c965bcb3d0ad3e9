/*
 * Implements the closures SingleElementTypeConstructor registers, with the body chosen by
 * closureid: 0 calls ApplyEmpty and 1 calls ApplyCons. A body runs only for an empty argument
 * list. Other calls return the empty stream when exp is CallXOperator, return exp when it is any
 * other symbol, and throw OutOfTheLanguageException otherwise.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_tubufnfout2_mtq {
	using System;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.exceptions;
	
	[Serializable]
	public class ConsStreamClosure : ClosureAtom {
		public int closureid=0;
		public ConsStreamClosure(int cid, Environment env, Globals globals):base( env ){
			closureid=cid;
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals ){
			Flowable retval=null;
			Flowable k=null;
			bool z0;
			switch( closureid ){
				case 1:
					// Non-empty arguments skip the body and mark k so the exp-based fallback
					// decides the result.
					z0=(args!=Compound.nil);
					if(!z0){
						k=PairFrame.nil;
						retval=ApplyCons(env.adjoin((Frame)(k.getHead())),globals); 
					}
					else{
						k=KStream.theEmptyStream;
					}
					break;
				case 0:
					z0=(args!=Compound.nil);
					if(!z0){
						k=PairFrame.nil;
						retval=ApplyEmpty(env.adjoin((Frame)(k.getHead())),globals); 
					}
					else{
						k=KStream.theEmptyStream;
					}
					break;
			}
			// Example: id 1 called with args (a) sets k to the empty stream. exp equal to
			// CallXOperator then yields the empty stream, and a plain symbol yields that symbol.
			z0=(k!=KStream.theEmptyStream);
			if(!z0){
				z0=(exp!=KablokSymbols.CallXOperator);
				if(!z0){
					retval=KStream.theEmptyStream; 
				}
				else{
					z0=!(exp is SymbolAtom);
					if(!z0){
						retval=exp; 
					}
					else{
						throw new OutOfTheLanguageException( exp );
					}
				}
			}
			return retval;
		}
		/// <summary>
		/// Copies only closureid; the new closure is bound to the given env.
		/// </summary>
		public override ClosureAtom getcopy(Environment env){
			return new ConsStreamClosure(closureid,env,null);
		}
		public Flowable ApplyCons(Environment env, Globals globals){
			// Applies the MathAbsResult value to the Expression value after
			// crossCons(Compound.nil); Expression is the name SingleElementTypeConstructor.match
			// binds to the single element.
			return env.lookupVariable(KablokSymbols.MathAbsResult).apply( env.lookupVariable(KablokSymbols.Expression).crossCons(Compound.nil), null, globals );
		}
		public Flowable ApplyEmpty(Environment env, Globals globals){
			// Ignores all bindings and applies the DoubleType value to an empty argument list.
			return env.lookupVariable(KablokSymbols.DoubleType).apply( Compound.nil, null, globals );
		}
	}
}
