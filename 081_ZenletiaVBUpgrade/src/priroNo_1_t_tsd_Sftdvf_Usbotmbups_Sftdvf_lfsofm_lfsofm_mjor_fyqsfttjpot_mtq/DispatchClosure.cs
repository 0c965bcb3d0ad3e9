/*
 * A closure that chooses one of three zero-argument bodies by its closureid: 0 applies
 * FirstOperator to no arguments, 1 returns the empty-value literal, and 2 applies ComposeOperator
 * to a list built from three bound variables. When apply is given arguments, the outcome depends
 * on exp instead.
 */
using System;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

using Sexp = Zenletia.Kablok.Runtime.parser.sexpressions.Sexp;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_mjor_fyqsfttjpot_mtq
 {
	[Serializable]
	public class DispatchClosure: ClosureAtom {
		/// <summary>
		/// Chosen by the caller and checked only in apply's switch; getcopy carries it to the copy.
		/// </summary>
		public int closureid=0;
		/// <summary>
		/// The globals parameter is taken but not stored.
		/// </summary>
		public DispatchClosure(int cid,Environment env,Globals globals): base(env){closureid=cid;}
		public Flowable ComposeAppendResult(Environment env, Globals globals) {
			// crossCons puts the SecondArgument value onto nil, then the FirstArgument value onto
			// that list, and the LeadingItems value is crossAppended with it. For example, a, x
			// and y give the list (a x y), which ComposeOperator then receives with a null exp.
			return env.lookupVariable(KeywordSymbols.ComposeOperator).apply(env.lookupVariable((SymbolAtom)KeywordSymbols.LeadingItems).crossAppend(env.lookupVariable((SymbolAtom)KeywordSymbols.FirstArgument).crossCons(env.lookupVariable((SymbolAtom)KeywordSymbols.SecondArgument).crossCons(Compound.nil))), null, globals);
		}
		public Flowable ReturnEmptyValue(Environment env, Globals globals) {
			return ArrowLiterals.EmptyValue;
		}
		public Flowable ApplyFirstOperator(Environment env, Globals globals) {
			return env.lookupVariable(KeywordSymbols.FirstOperator).apply(Compound.nil, null, globals);
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals) {
			#pragma warning disable 168
			Flowable result=null, matchResult=null; 
			#pragma warning restore 168
			// Each case matches only an empty argument list, then runs its body in env extended
			// with the head of PairFrame.nil. An id other than 0, 1 or 2 leaves both results null,
			// so null is returned.
			switch (closureid) {
				case 2:if (args==Compound.nil){
					matchResult=PairFrame.nil;
					result= ComposeAppendResult(env.adjoin((Frame)matchResult.getHead()), globals) ;
				}else {
					matchResult=KStream.theEmptyStream ;
				}
				break;
				case 1:if (args==Compound.nil){
					matchResult=PairFrame.nil;
					result= ReturnEmptyValue(env.adjoin((Frame)matchResult.getHead()), globals) ;
				}else {
					matchResult=KStream.theEmptyStream ;
				}
				break;
				case 0:if (args==Compound.nil){
					matchResult=PairFrame.nil;
					result= ApplyFirstOperator(env.adjoin((Frame)matchResult.getHead()), globals) ;
				}else {
					matchResult=KStream.theEmptyStream ;
				}
				break;
			}
			// On a mismatch, FailSymbol yields the empty stream, any other symbol is returned as
			// the result, and any other exp throws.
			if (matchResult==KStream.theEmptyStream){
				if (exp==KeywordSymbols.FailSymbol){
					result= KStream.theEmptyStream ;
				}else if(exp is SymbolAtom){
					result= exp ;
				}else {
					throw new OutOfTheLanguageException(exp);
				}
			}

			return result;
		}
		public override ClosureAtom getcopy(Environment env) {
			return new DispatchClosure(closureid,env,null);
		}
	}
}
