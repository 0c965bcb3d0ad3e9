/*
 * Implements a closure that, when applied, runs one of four sequence branches chosen by closureid.
 * Each branch binds X to the first argument in a fresh frame when at least two arguments are
 * given. Its continuation then calls the log procedure and the id procedure with that branch's
 * sequence symbol in the extended environment. A failed bind makes apply return the empty stream
 * for the call-X operator, return any other symbol unchanged, or throw. The one-element argument
 * lists passed to id are cached in MigrationConstants and shared by all instances.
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
public class AmbSequenceClosure : ClosureAtom{

	/// <summary>
	/// Branch selector: 3 runs the Alt pair, 2 AltSecond, 1 AltThird and 0 AltFourth.
	/// </summary>
	public int closureid = 0 ;
	/// <summary>
	/// The globals argument is neither stored nor read.
	/// </summary>
	public AmbSequenceClosure (int cid,  Environment env, Globals globals) : base (env) 
	{
	closureid = cid;
	}
	public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply (Compound args, Flowable exp, Globals globals) 
	{
		Flowable ret = null ;
		Flowable tmp = null;

		// Any other id leaves tmp and ret null, bypasses the fallback and makes apply return null.
		switch (closureid){
		case 3 : 
			tmp = BindAltFrame(args, env, globals);
			if (tmp != KStream.theEmptyStream) {
				// The bound frame is the head of tmp; adjoining it puts X in scope for the
				// continuation.
				ret = ApplyAltContinuation (env.adjoin((Frame)tmp.getHead()), globals);
			}
			break;
		case 2 : 
			tmp = BindAltSecondFrame(args, env, globals);
			if (tmp != KStream.theEmptyStream) {
				ret = ApplyAltSecondContinuation (env.adjoin((Frame)tmp.getHead()), globals);
			}
			break;
		case 1 : 
			tmp = BindAltThirdFrame(args, env, globals);
			if (tmp != KStream.theEmptyStream) {
				ret = ApplyAltThirdContinuation (env.adjoin((Frame)tmp.getHead()), globals);
			}
			break;
		case 0 : 
			tmp = BindAltFourthFrame(args, env, globals);
			if (tmp != KStream.theEmptyStream) {
				ret = ApplyAltFourthContinuation (env.adjoin((Frame)tmp.getHead()), globals);
			}
			break;
		}

		// True only when the bind saw empty args or a single-element list.
		if (tmp == KStream.theEmptyStream) {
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

	public Flowable BindAltFrame (Compound exp, Environment env, Globals globals) {
		Frame ret = PairFrame.nil;
		// Two elements are the minimum: (p q) binds X to p, while (p) has a nil cdr and yields the
		// empty stream.
		if (exp != Compound.nil && exp.cdr != Compound.nil ) {
			ret = ret.addBinding(new Binding(SymbolCatalog.XSymbol,(Flowable)exp.car));
			return ret;
		}
		return KStream.theEmptyStream;
	}

	public Flowable ApplyAltContinuation (Environment env, Globals globals) {
		Flowable ret = null;
		// Logs the undeclared-constant value, the first sequence symbol and the plain amb log
		// argument, forcing all solutions before the id call, whose result replaces ret.
		ret = (env.lookupVariable(SymbolCatalog.EwiLog)).apply(env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons(((Sexp)MigrationConstants.SequenceFirstSymbol).crossCons(((Sexp)MigrationConstants.AmbLogArgument).crossCons((Flowable)Compound.nil))), null, globals).forceAllSolutions();
			Flowable h =  env.lookupVariable(SymbolCatalog.IdKeyword);
			Compound cmp;
			// Created once on first use, then reused from MigrationConstants by every later call
			// of any instance.
			if (MigrationConstants.SequenceFirstArgs != null)
				cmp = MigrationConstants.SequenceFirstArgs;
			else{
				cmp = new Compound ((Sexp) MigrationConstants.SequenceFirstSymbol, (Compound) Compound.nil);
				MigrationConstants.SequenceFirstArgs = cmp;
			} 
			// The success result of apply: the id procedure applied to the one-element list
			// holding the sequence symbol.
			ret = h.apply(cmp, null , globals);

		return ret;
	}

	public Flowable BindAltSecondFrame (Compound exp, Environment env, Globals globals) {
		Frame ret = PairFrame.nil;
		if (exp != Compound.nil && exp.cdr != Compound.nil ) {
			ret = ret.addBinding(new Binding(SymbolCatalog.XSymbol,(Flowable)exp.car));
			return ret;
		}
		return KStream.theEmptyStream;
	}

	public Flowable ApplyAltSecondContinuation (Environment env, Globals globals) {
		Flowable ret = null;
		// Unlike the first branch, this continuation and the two after it pass
		// AmbSequenceLogArgument to the log procedure instead of AmbLogArgument.
		ret = (env.lookupVariable(SymbolCatalog.EwiLog)).apply(env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons(((Sexp)MigrationConstants.SequenceSecondSymbol).crossCons(((Sexp)MigrationConstants.AmbSequenceLogArgument).crossCons((Flowable)Compound.nil))), null, globals).forceAllSolutions();
			Flowable h =  env.lookupVariable(SymbolCatalog.IdKeyword);
			Compound cmp;
			// Cached the same way as SequenceFirstArgs.
			if (MigrationConstants.SequenceSecondArgs != null)
				cmp = MigrationConstants.SequenceSecondArgs;
			else{
				cmp = new Compound ((Sexp) MigrationConstants.SequenceSecondSymbol, (Compound) Compound.nil);
				MigrationConstants.SequenceSecondArgs = cmp;
			} 
			ret = h.apply(cmp, null , globals);

		return ret;
	}

	public Flowable BindAltThirdFrame (Compound exp, Environment env, Globals globals) {
		Frame ret = PairFrame.nil;
		if (exp != Compound.nil && exp.cdr != Compound.nil ) {
			ret = ret.addBinding(new Binding(SymbolCatalog.XSymbol,(Flowable)exp.car));
			return ret;
		}
		return KStream.theEmptyStream;
	}

	public Flowable ApplyAltThirdContinuation (Environment env, Globals globals) {
		Flowable ret = null;
		// Same as the second continuation with the third sequence symbol.
		ret = (env.lookupVariable(SymbolCatalog.EwiLog)).apply(env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons(((Sexp)MigrationConstants.SequenceThirdSymbol).crossCons(((Sexp)MigrationConstants.AmbSequenceLogArgument).crossCons((Flowable)Compound.nil))), null, globals).forceAllSolutions();
			Flowable h =  env.lookupVariable(SymbolCatalog.IdKeyword);
			Compound cmp;
			if (MigrationConstants.SequenceThirdArgs != null)
				cmp = MigrationConstants.SequenceThirdArgs;
			else{
				cmp = new Compound ((Sexp) MigrationConstants.SequenceThirdSymbol, (Compound) Compound.nil);
				MigrationConstants.SequenceThirdArgs = cmp;
			} 
			ret = h.apply(cmp, null , globals);

		return ret;
	}

	public Flowable BindAltFourthFrame (Compound exp, Environment env, Globals globals) {
		Frame ret = PairFrame.nil;
		if (exp != Compound.nil && exp.cdr != Compound.nil ) {
			ret = ret.addBinding(new Binding(SymbolCatalog.XSymbol,(Flowable)exp.car));
			return ret;
		}
		return KStream.theEmptyStream;
	}

	public Flowable ApplyAltFourthContinuation (Environment env, Globals globals) {
		Flowable ret = null;
		// Same again with the fourth sequence symbol.
		ret = (env.lookupVariable(SymbolCatalog.EwiLog)).apply(env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons(((Sexp)MigrationConstants.SequenceFourthSymbol).crossCons(((Sexp)MigrationConstants.AmbSequenceLogArgument).crossCons((Flowable)Compound.nil))), null, globals).forceAllSolutions();
			Flowable h =  env.lookupVariable(SymbolCatalog.IdKeyword);
			Compound cmp;
			if (MigrationConstants.SequenceFourthArgs != null)
				cmp = MigrationConstants.SequenceFourthArgs;
			else{
				cmp = new Compound ((Sexp) MigrationConstants.SequenceFourthSymbol, (Compound) Compound.nil);
				MigrationConstants.SequenceFourthArgs = cmp;
			} 
			ret = h.apply(cmp, null , globals);

		return ret;
	}
	/// <summary>
	/// Copies the closure onto a new environment with the same branch id; globals is passed as null
	/// and never read.
	/// </summary>
	public override ClosureAtom getcopy(Environment env){
		return new AmbSequenceClosure(closureid, env, null);
	}
}
}
