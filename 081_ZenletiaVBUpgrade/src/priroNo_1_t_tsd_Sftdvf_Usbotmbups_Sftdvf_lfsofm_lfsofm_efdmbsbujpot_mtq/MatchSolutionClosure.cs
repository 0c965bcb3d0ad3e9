/*
 * Builds the upgraded method form for a parsed sub. Applied with no arguments, the closure records
 * the sub's identifier as CurrentSubName, posts an upgrade status message naming the module or web
 * class and the sub, and returns the result of applying IdMethodArrow to the method's parts. Both
 * the message and the return value read CurrentSubName, so setting it must come first. apply keeps
 * the same argument rule as MatchSequenceClosure: only an empty argument list runs the query.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.utils;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_efdmbsbujpot_mtq {
[Serializable]
public class MatchSolutionClosure : ClosureAtom {
	public virtual Flowable RunQuery(Environment env, Globals globals) {
		// Forced at once, so CurrentSubName holds Ident before the status message below reads it.
		env.setVariable(ParserSymbols.CurrentSubName, env.lookupVariable(ParserSymbols.Ident)).forceAllSolutions();
		 // useWebClassName is TRUE only when IsMigratingWebClass is not FALSE and WcNameInUrl is
		 // not Equal to EmptyName; an empty name in the URL falls back to the module name.
		 Flowable useWebClassName;
		if (env.lookupVariable(ParserSymbols.IsMigratingWebClass).getHead() != Globals.FALSE) {
			if (env.lookupVariable(ParserSymbols.Equal).apply(((Flowable)(env.lookupVariable(ParserSymbols.WcNameInUrl).crossCons(((Flowable)(((Sexp)(CachedValues.EmptyName)).crossCons(((Flowable)(Compound.nil)))))))), null, globals).getHead() != Globals.FALSE) {
				Flowable noWebClassName = Globals.FALSE;
				useWebClassName = noWebClassName;
			}
			else{
				useWebClassName = Globals.TRUE;
			}
		}
		else{
			useWebClassName = Globals.FALSE;
		}
		
		// The message text joins the prefix name, NameSeparator and CurrentSubName with
		// StringAppend, and is passed after IdsUpgradingMsg to RsUpdateStatus; the prefix is
		// CurrentModuleName here and WcNameInUrl in the else branch.
		if (useWebClassName.getHead() == Globals.FALSE) {
			env.lookupVariable(ParserSymbols.RsUpdateStatus).apply(((Flowable)(env.lookupVariable(ParserSymbols.IdsUpgradingMsg).crossCons(((Flowable)(env.lookupVariable(ParserSymbols.StringAppend).apply(((Flowable)(env.lookupVariable(ParserSymbols.CurrentModuleName).crossCons(((Flowable)(((Sexp)(CachedValues.NameSeparator)).crossCons(((Flowable)(env.lookupVariable(ParserSymbols.CurrentSubName).crossCons(((Flowable)(Compound.nil))))))))))), null, globals).crossCons(((Flowable)(Compound.nil)))))))), null, globals).forceAllSolutions();
		}
		else{
			env.lookupVariable(ParserSymbols.RsUpdateStatus).apply(((Flowable)(env.lookupVariable(ParserSymbols.IdsUpgradingMsg).crossCons(((Flowable)(env.lookupVariable(ParserSymbols.StringAppend).apply(((Flowable)(env.lookupVariable(ParserSymbols.WcNameInUrl).crossCons(((Flowable)(((Sexp)(CachedValues.NameSeparator)).crossCons(((Flowable)(env.lookupVariable(ParserSymbols.CurrentSubName).crossCons(((Flowable)(Compound.nil))))))))))), null, globals).crossCons(((Flowable)(Compound.nil)))))))), null, globals).forceAllSolutions();
		}
		// crossCons adds one item and crossAppend splices a list, so the arguments are Ident,
		// TypesList, each item of ByrefList, IsArgs, each item of Declarations, each item of
		// IsBody, then Modifiers.
		return env.lookupVariable(ParserSymbols.IdMethodArrow).apply(((Flowable)(env.lookupVariable(ParserSymbols.Ident).crossCons(((Flowable)(env.lookupVariable(ParserSymbols.TypesList).crossCons(((Flowable)(env.lookupVariable(ParserSymbols.ByrefList).crossAppend(((Flowable)(env.lookupVariable(ParserSymbols.IsArgs).crossCons(((Flowable)(env.lookupVariable(ParserSymbols.Declarations).crossAppend(((Flowable)(env.lookupVariable(ParserSymbols.IsBody).crossAppend(((Flowable)(env.lookupVariable(ParserSymbols.Modifiers).crossCons(((Flowable)(Compound.nil))))))))))))))))))))))), null, globals);
	}
	public int closureid = 0;
	public MatchSolutionClosure(int cid, Environment env, Globals globals) : base(env) {
		closureid = cid;
	}
	public override Flowable apply(Compound args, Flowable exp, Globals globals) {
		Flowable result = null;
		  Flowable cenv = null;
		   switch (closureid) {
			case 0:
				if (args == Compound.nil) {
					cenv = PairFrame.nil;
					result = RunQuery(env.adjoin(((Frame)(cenv.getHead()))), globals);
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
		return (new MatchSolutionClosure(closureid, env, null));
	}
}
}
