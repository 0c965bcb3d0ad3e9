/*
 * Implements a closure that, when applied, runs one of four select branches chosen by closureid.
 * Each branch first binds X to the first argument in a fresh frame, or returns the empty stream
 * when fewer than two arguments were given. On success its continuation runs in the environment
 * extended by that frame, calling the log procedure and then the id procedure with that branch's
 * select symbol. When binding fails, apply falls back on the expression passed in.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime;
using System;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_btq_usbotgpsnbujpo_svmft_mtq {
[System.Serializable()]
public class AmbSelectClosure : ClosureAtom{

	/// <summary>
	/// Picks the branch in apply: 3 runs the first pair, 2 the second, 1 the third, 0 the fourth.
	/// </summary>
	public int closureid = 0 ;
	/// <summary>
	/// Globals is not used; only the id and the environment are kept.
	/// </summary>
	public AmbSelectClosure (int cid,  Environment env, Globals globals) : base (env) 
	{
	closureid = cid;
	}
	public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply (Compound args, Flowable exp, Globals globals) 
	{
		Flowable ret = null ;
		Flowable tmp = null;

		// An id outside 0 to 3 matches no case, so tmp and ret stay null, the fallback below is
		// skipped and apply returns null.
		switch (closureid){
		case 3 : 
			tmp = BindFirstFrame(args, env, globals);
			if (tmp != KStream.theEmptyStream) {
				ret = ApplyFirstContinuation (env.adjoin((Frame)tmp.getHead()), globals);
			}
			break;
		case 2 : 
			tmp = BindSecondFrame(args, env, globals);
			if (tmp != KStream.theEmptyStream) {
				ret = ApplySecondContinuation (env.adjoin((Frame)tmp.getHead()), globals);
			}
			break;
		case 1 : 
			tmp = BindThirdFrame(args, env, globals);
			if (tmp != KStream.theEmptyStream) {
				ret = ApplyThirdContinuation (env.adjoin((Frame)tmp.getHead()), globals);
			}
			break;
		case 0 : 
			tmp = BindFourthFrame(args, env, globals);
			if (tmp != KStream.theEmptyStream) {
				ret = ApplyFourthContinuation (env.adjoin((Frame)tmp.getHead()), globals);
			}
			break;
		}

		// Reached only when the bind rejected args because they held fewer than two elements.
		if (tmp == KStream.theEmptyStream) {
			// The call-X operator symbol yields the empty stream, any other symbol is returned as
			// is, and anything else throws.
			if (exp == SymbolCatalog.CallXOperatorSymbol) {
				ret = KStream.theEmptyStream;
			} else if (exp is SymbolAtom) {
				ret = exp;
			} else {
				throw new OutOfTheLanguageException(exp);
			}		
		}

		return ret;
	}

	public Flowable BindFirstFrame (Compound exp, Environment env, Globals globals) {
		Frame ret = PairFrame.nil;
		// For args (a b) the cdr is not nil, so X is bound to a; for (a) or the empty list the
		// empty stream signals failure.
		if (exp != Compound.nil && exp.cdr != Compound.nil ) {
			ret = ret.addBinding(new Binding(SymbolCatalog.XSymbol,(Flowable)exp.car));
			return ret;
		}
		return KStream.theEmptyStream;
	}

	public Flowable ApplyFirstContinuation (Environment env, Globals globals) {
		Flowable ret = null;
		// Applies the log procedure to the list of the undeclared-constant log value, the first
		// select symbol and the log argument, forcing every solution so logging finishes first;
		// ret is then replaced by the id call's result.
		ret = (env.lookupVariable(SymbolCatalog.EwiLog)).apply(env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons(((Sexp)MigrationConstants.SelectFirstSymbol).crossCons(((Sexp)MigrationConstants.AmbLogArgument).crossCons((Flowable)Compound.nil))), null, globals).forceAllSolutions();
			Flowable h =  env.lookupVariable(SymbolCatalog.IdKeyword);
			Compound cmp;
			// Built on first use and kept in MigrationConstants, so later calls from any instance
			// reuse the same one-element list.
			if (MigrationConstants.SelectFirstArgs != null)
				cmp = MigrationConstants.SelectFirstArgs;
			else{
				cmp = new Compound ((Sexp) MigrationConstants.SelectFirstSymbol, (Compound) Compound.nil);
				MigrationConstants.SelectFirstArgs = cmp;
			} 
			ret = h.apply(cmp, null , globals);

		return ret;
	}

	public Flowable BindSecondFrame (Compound exp, Environment env, Globals globals) {
		Frame ret = PairFrame.nil;
		if (exp != Compound.nil && exp.cdr != Compound.nil ) {
			ret = ret.addBinding(new Binding(SymbolCatalog.XSymbol,(Flowable)exp.car));
			return ret;
		}
		return KStream.theEmptyStream;
	}

	/// <summary>
	/// Same steps as the first continuation, with the second select symbol and its cached list.
	/// </summary>
	public Flowable ApplySecondContinuation (Environment env, Globals globals) {
		Flowable ret = null;
		ret = (env.lookupVariable(SymbolCatalog.EwiLog)).apply(env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons(((Sexp)MigrationConstants.SelectSecondSymbol).crossCons(((Sexp)MigrationConstants.AmbLogArgument).crossCons((Flowable)Compound.nil))), null, globals).forceAllSolutions();
			Flowable h =  env.lookupVariable(SymbolCatalog.IdKeyword);
			Compound cmp;
			if (MigrationConstants.SelectSecondArgs != null)
				cmp = MigrationConstants.SelectSecondArgs;
			else{
				cmp = new Compound ((Sexp) MigrationConstants.SelectSecondSymbol, (Compound) Compound.nil);
				MigrationConstants.SelectSecondArgs = cmp;
			} 
			ret = h.apply(cmp, null , globals);

		return ret;
	}

	public Flowable BindThirdFrame (Compound exp, Environment env, Globals globals) {
		Frame ret = PairFrame.nil;
		if (exp != Compound.nil && exp.cdr != Compound.nil ) {
			ret = ret.addBinding(new Binding(SymbolCatalog.XSymbol,(Flowable)exp.car));
			return ret;
		}
		return KStream.theEmptyStream;
	}

	/// <summary>
	/// Same again with the third select symbol.
	/// </summary>
	public Flowable ApplyThirdContinuation (Environment env, Globals globals) {
		Flowable ret = null;
		ret = (env.lookupVariable(SymbolCatalog.EwiLog)).apply(env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons(((Sexp)MigrationConstants.SelectThirdSymbol).crossCons(((Sexp)MigrationConstants.AmbLogArgument).crossCons((Flowable)Compound.nil))), null, globals).forceAllSolutions();
			Flowable h =  env.lookupVariable(SymbolCatalog.IdKeyword);
			Compound cmp;
			if (MigrationConstants.SelectThirdArgs != null)
				cmp = MigrationConstants.SelectThirdArgs;
			else{
				cmp = new Compound ((Sexp) MigrationConstants.SelectThirdSymbol, (Compound) Compound.nil);
				MigrationConstants.SelectThirdArgs = cmp;
			} 
			ret = h.apply(cmp, null , globals);

		return ret;
	}

	public Flowable BindFourthFrame (Compound exp, Environment env, Globals globals) {
		Frame ret = PairFrame.nil;
		if (exp != Compound.nil && exp.cdr != Compound.nil ) {
			ret = ret.addBinding(new Binding(SymbolCatalog.XSymbol,(Flowable)exp.car));
			return ret;
		}
		return KStream.theEmptyStream;
	}

	/// <summary>
	/// Same again with the fourth select symbol.
	/// </summary>
	public Flowable ApplyFourthContinuation (Environment env, Globals globals) {
		Flowable ret = null;
		ret = (env.lookupVariable(SymbolCatalog.EwiLog)).apply(env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons(((Sexp)MigrationConstants.SelectFourthSymbol).crossCons(((Sexp)MigrationConstants.AmbLogArgument).crossCons((Flowable)Compound.nil))), null, globals).forceAllSolutions();
			Flowable h =  env.lookupVariable(SymbolCatalog.IdKeyword);
			Compound cmp;
			if (MigrationConstants.SelectFourthArgs != null)
				cmp = MigrationConstants.SelectFourthArgs;
			else{
				cmp = new Compound ((Sexp) MigrationConstants.SelectFourthSymbol, (Compound) Compound.nil);
				MigrationConstants.SelectFourthArgs = cmp;
			} 
			ret = h.apply(cmp, null , globals);

		return ret;
	}
	/// <summary>
	/// Gives a copy bound to another environment with the same branch id; the null globals is
	/// ignored by the constructor.
	/// </summary>
	public override ClosureAtom getcopy(Environment env){
		return new AmbSelectClosure(closureid, env, null);
	}
}
}
