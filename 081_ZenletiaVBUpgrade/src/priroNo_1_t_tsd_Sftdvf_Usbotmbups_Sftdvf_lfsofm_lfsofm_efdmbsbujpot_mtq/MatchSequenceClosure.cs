/*
 * Wraps a closure that, when applied with no arguments, calls the procedure bound to
 * TypeDeclArrow. It passes a five-item list read from the current bindings of Attributes,
 * Modifiers, TypeName, Elements and IsNativeType, in that order. MatchTypeConstructor installs it
 * as the ResTo method, so those bindings come from its match and execbody.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.utils;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_efdmbsbujpot_mtq {
[Serializable]
public class MatchSequenceClosure : ClosureAtom {
	public virtual Flowable RunClosure(Environment env, Globals globals) {
		return  (env.lookupVariable(ParserSymbols.TypeDeclArrow).apply(((Flowable)(env.lookupVariable(ParserSymbols.Attributes).crossCons(((Flowable)(env.lookupVariable(ParserSymbols.Modifiers).crossCons(((Flowable)(env.lookupVariable(ParserSymbols.TypeName).crossCons(((Flowable)(env.lookupVariable(ParserSymbols.Elements).crossCons(((Flowable)(env.lookupVariable(ParserSymbols.IsNativeType).crossCons(((Flowable)(Compound.nil))))))))))))))))), null, globals));
	}
	public int closureid = 0;
	public MatchSequenceClosure(int cid, Environment env, Globals globals) : base(env) {
		closureid = cid;
	}
	/// <summary>
	/// Only closureid 0 is handled, and an empty argument list runs RunClosure in env extended by
	/// an empty frame. Any arguments set cenv to the empty stream; then a CallXOperator expression
	/// yields the empty stream, any other symbol is returned unchanged, and anything else throws
	/// OutOfTheLanguageException.
	/// </summary>
	public override Flowable apply(Compound args, Flowable exp, Globals globals) {
		Flowable result = null;
		  Flowable cenv = null;
		   switch (closureid) {
			case 0:
				if (args == Compound.nil) {
					cenv = PairFrame.nil;
					result = RunClosure(env.adjoin(((Frame)(cenv.getHead()))), globals);
				}
				else {
					cenv = KStream.theEmptyStream;
				}
				break;
		}
		if (cenv == KStream.theEmptyStream) {
			if        (exp == ParserSymbols.CallXOperator) {
			result = KStream.theEmptyStream;
		}
		
		else      if        (exp is SymbolAtom) {
			result = exp;
		}
		
		else{
					throw new OutOfTheLanguageException(exp);
				}
		}
		return result;
	}
	public override ClosureAtom getcopy(Environment env) {
		return (new MatchSequenceClosure(closureid, env, null));
	}
}
}
