/*
 * Implements the closures that AppendStreamTypeConstructor registers. The closureid field picks
 * the body: 0 calls ApplyToEmpty and 1 calls ApplyAppend. Either body runs only when args is
 * Compound.nil. When arguments are passed, the call is answered from exp alone: CallXOperator
 * gives the empty stream, another symbol is returned unchanged, and anything else throws
 * OutOfTheLanguageException.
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
	public class AppendStreamClosure : ClosureAtom {
		public int closureid=0;
		public AppendStreamClosure(int cid, Environment env, Globals globals):base( env ){
			closureid=cid;
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals ){
			Flowable retval=null;
			Flowable k=null;
			bool z0;
			switch( closureid ){
				case 1:
					// A zero-argument call is the only one that runs a body; any argument list is
					// routed to the fallback below by setting k to the empty stream.
					z0=(args!=Compound.nil);
					if(!z0){
						k=PairFrame.nil;
						retval=ApplyAppend(env.adjoin((Frame)(k.getHead())),globals); 
					}
					else{
						k=KStream.theEmptyStream;
					}
					break;
				case 0:
					z0=(args!=Compound.nil);
					if(!z0){
						k=PairFrame.nil;
						retval=ApplyToEmpty(env.adjoin((Frame)(k.getHead())),globals); 
					}
					else{
						k=KStream.theEmptyStream;
					}
					break;
			}
			// Reached with k as the empty stream only after a rejected call, so a body's result is
			// never overwritten here.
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
		/// Keeps the id and rebinds to env; globals is not stored by the constructor, so null is
		/// passed.
		/// </summary>
		public override ClosureAtom getcopy(Environment env){
			return new AppendStreamClosure(closureid,env,null);
		}
		public Flowable ApplyAppend(Environment env, Globals globals){
			// Applies the MathAsinResult value to Parametros after crossAppend(Compound.nil);
			// Parametros is the name AppendStreamTypeConstructor.match binds.
			return env.lookupVariable(KablokSymbols.MathAsinResult).apply( env.lookupVariable(KablokSymbols.Parametros).crossAppend(Compound.nil), null, globals );
		}
		public Flowable ApplyToEmpty(Environment env, Globals globals){
			return env.lookupVariable(KablokSymbols.DoubleType).apply( Compound.nil, null, globals );
		}
	}
}
