/*
 * Evaluates a closure by the numeric id it was built with: apply matches the arguments into a
 * stream of frames, adjoins the head frame to the captured environment and hands that to a rule
 * method chosen by the id. When matching fails, the result depends on exp: an empty stream for
 * Callxoperator, the symbol itself, or an exception.
 */
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.utils;


namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_efdmbsbujpot_mtq {

	public partial class ClosureEvaluator: ClosureAtom {
		/// <summary>
		/// Picks the branch in apply; getcopy carries it over to the copy.
		/// </summary>
		public int closureid = 0;
		public ClosureEvaluator(int cid, Environment env, Globals globals)
			: base(env) {
			closureid = cid;
		}

		public override Flowable apply(Compound args, Flowable exp, Globals globals) {
			Flowable result= null;
			Flowable val=null;
			switch(closureid){
			case 3:
				 val=EvaluateSingleElement(args, env, globals);
				if(val!=KStream.theEmptyStream){
					if(exp != MigrationSymbols.Callxoperator) {
						// Only the first frame of the stream is adjoined here.
						result= ExpandAppendRule(env.adjoin(val.getHead() as Frame), globals);
					 } else {
						 var l=val;
						// Under Callxoperator every frame in val is mapped through internal
						// function 37 with globals, and the results are flattened into one stream.
						var c=this;var qId=37; object[] queryArgs=new object[]{globals}; result= l.flatmap(new GenericInternalFunction(c, qId, queryArgs)); 
					}
				}
				break;
			case 2:
				// Ids 2 and 0 match only an empty argument list, using the empty pair frame.
				if(args == Compound.nil) {
					val= PairFrame.nil;
					result= EvaluateEmptyRule(env.adjoin(val.getHead() as Frame), globals);
				 } else val=KStream.theEmptyStream as Flowable;
				break;
			case 1:
				 val=BindPairArguments(args, env, globals);
				if(val!=KStream.theEmptyStream){
					result= ProcessBoundArguments(env.adjoin(val.getHead() as Frame), globals);
				}
				break;
			case 0:
				if(args == Compound.nil) {
					val= PairFrame.nil;
					result= SelectAndStoreResult(env.adjoin(val.getHead() as Frame), globals);
				 } else val=KStream.theEmptyStream as Flowable;
				break;
			}
			// A failed match reaches here from any branch.
			if(val==KStream.theEmptyStream){
				if(exp == MigrationSymbols.Callxoperator) {
					result= KStream.theEmptyStream as Flowable;
				 } else if(exp is SymbolAtom) {
					result= exp;
				 } else throw new OutOfTheLanguageException(exp);
			}
			return result;

		}
		public override ClosureAtom getcopy(Environment env) {
			// Passing null globals is harmless, since the constructor never stores them.
			return new ClosureEvaluator(closureid,env, null);
		}
	}

}
