/*
 * Runs a body that applies the value bound to CcElseIfArrow to a one-element list holding Cond.
 * Cond is looked up through the closure's environment, not taken from args. For closureid 0, apply
 * accepts only an empty argument list and adjoins the head of the empty frame first. Any other
 * argument list goes to the fallback.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_efdmbsbujpot_mtq
{

[System.Serializable]
public class SingleArgClosure: ClosureAtom
{
	public Flowable ElseIfBody(Environment env,Globals globals) {
		// With Cond bound to c, the arrow value is applied to the list (c).
		return env.lookupVariable(ParserSymbols.CcElseIfArrow).apply(env.lookupVariable(ParserSymbols.Cond).crossCons(Compound.nil),null,globals);
	}
	public int closureid=0;
	public SingleArgClosure(int cid, Environment env,Globals globals) : base(env) {closureid=cid;}
	public override Flowable apply (Compound args, Flowable exp, Globals globals){
	Flowable pe=null;
	Flowable acterr=null;
	switch (closureid){
	case (0):
		if(args==Compound.nil){
			acterr=PairFrame.nil;
			pe=ElseIfBody(env.adjoin((Frame)acterr.getHead()),globals);
		}
		else {
			acterr=KStream.theEmptyStream;
		}
		break;
	}
		// Unmatched arguments return exp when it is a symbol, the empty stream under
		// CallXOperator, and otherwise throw OutOfTheLanguageException.
		if(acterr==KStream.theEmptyStream){
			if(exp!=ParserSymbols.CallXOperator){
				if(exp is SymbolAtom){
					pe=exp;
				}
				else {
					throw new OutOfTheLanguageException(exp);
				}
			}
			else {
				pe=KStream.theEmptyStream;
			}
		}
		return pe;
	}
	public override ClosureAtom getcopy (Environment env){
		return new SingleArgClosure(closureid,env,null);
	}
} 
}
