/*
 * Implements the two method closures that AlternateAppendTypeConstructor registers. Each instance
 * holds an id, 0 or 1, and acts only when called with no arguments. In that case apply runs
 * ApplyAlternateEmpty or ApplyAlternateAppend in the environment returned by env.adjoin and
 * returns the result. When arguments are passed, the result depends only on exp: the empty stream
 * for CallXOperator, exp itself for any other symbol, and an OutOfTheLanguageException for
 * anything else.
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
	public class AlternateAppendClosure : ClosureAtom {
		/// <summary>
		/// Selects the branch in apply: 0 runs ApplyAlternateEmpty and 1 runs ApplyAlternateAppend.
		/// </summary>
		public int closureid=0;
		public AlternateAppendClosure(int cid, Environment env, Globals globals):base( env ){
			closureid=cid;
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals ){
			Flowable retval=null;
			Flowable k=null;
			bool z0;
			switch( closureid ){
				case 1:
					z0=(args!=Compound.nil);
					if(!z0){
						k=PairFrame.nil;
						retval=ApplyAlternateAppend(env.adjoin((Frame)(k.getHead())),globals); 
					}
					else{
						k=KStream.theEmptyStream;
					}
					break;
				case 0:
					z0=(args!=Compound.nil);
					if(!z0){
						k=PairFrame.nil;
						retval=ApplyAlternateEmpty(env.adjoin((Frame)(k.getHead())),globals); 
					}
					else{
						k=KStream.theEmptyStream;
					}
					break;
			}
			// k becomes the empty stream only when arguments were passed, so this block handles
			// just the rejected calls and leaves a computed result alone.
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
		/// Rebuilds the closure over another environment with the same closureid; globals can be
		/// null because the constructor keeps only env and the id.
		/// </summary>
		public override ClosureAtom getcopy(Environment env){
			return new AlternateAppendClosure(closureid,env,null);
		}
		public Flowable ApplyAlternateAppend(Environment env, Globals globals){
			// Applies the value bound to MathAcosResult to the Parametros value passed through
			// crossAppend(Compound.nil), with null as exp.
			return env.lookupVariable(KablokSymbols.MathAcosResult).apply( env.lookupVariable(KablokSymbols.Parametros).crossAppend(Compound.nil), null, globals );
		}
		public Flowable ApplyAlternateEmpty(Environment env, Globals globals){
			return env.lookupVariable(KablokSymbols.DoubleType).apply( Compound.nil, null, globals );
		}
	}
}
