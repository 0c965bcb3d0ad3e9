/*
 * Rewrites a single expression by trying two patterns in turn and building a replacement call from
 * the parts each pattern captures. A two-argument `DotRef` form binds X and Y and becomes a
 * `DotSymbol` call on `ArrowRes(X)` and `IdSymbol` of a cached list. An `AndAssignOperator` form
 * whose first operand is such a `DotRef` also binds Z and wraps that same call in an
 * `AssignOperator` whose right side compares Z with TRUE. When neither pattern matches, the empty
 * list `Compound.nil` is returned.
 */
namespace Zenletia.VBUpgrade.Maps{

using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;

[Serializable]
public class SSDataWidgets_B_SSDBCombo_ListWidthAutoSize : ClosureAtom {

public SSDataWidgets_B_SSDBCombo_ListWidthAutoSize(Environment env): base(env) {}

/// <summary>
/// `mmpat` binds the whole argument list to `Expression` in a new environment, and that environment
/// drives the clause matching.
/// </summary>
public override Flowable apply(Compound args, Flowable exp, Globals globals) {
	Environment y = null;
	y = MUtils.mmpat(SymbolAtoms.Expression,args,env);
	return EvaluateClauses(y, globals);
}
public Flowable EvaluateClauses(Environment env, Globals globals) {
	// The head of the bound argument list is the expression that gets matched.
	Sexp f = env.lookupVariable(SymbolAtoms.Expression).getHead() ;
	Flowable v = null;
	Frame endFrame = PairFrame.nil;
	// Each matcher returns either the empty stream or a stream whose head is the frame of captured
	// bindings.
	if (!((v = MatchFirstClause(f, endFrame, env, globals)) == KStream.theEmptyStream)) {
		// Adjoining the frame makes X and Y, and Z in the second clause, visible to the lookups
		// that build the result.
		env = env.adjoin((Frame)(object)v.getHead());
		// `CompoundCache.m452` is built on first use and reused afterwards, so every call passes
		// the same one-element list to `IdSymbol`.
		return (env.lookupVariable(SymbolAtoms.DotSymbol).apply((env.lookupVariable(SymbolAtoms.ArrowRes).apply(env.lookupVariable(SymbolAtoms.XSymbol).crossCons(Compound.nil),null,globals)).crossCons(env.lookupVariable(SymbolAtoms.IdSymbol).apply(CompoundCache.m452 = (CompoundCache.m452 != null ? CompoundCache.m452 : new Compound(CompoundCache.z1451,Compound.nil)),null,globals).crossCons(Compound.nil)),null,globals));
	} else {
		if (!((v = MatchSecondClause(f, endFrame, env, globals)) == KStream.theEmptyStream)) {
			env = env.adjoin((Frame)(object)v.getHead());
			// The `IsEqual(Z, TRUE)` result is flat-mapped through `ifinternalfunction`, which
			// calls back into `ifmethod` with labels 4 and 3.
			return (env.lookupVariable(SymbolAtoms.AssignOperator).apply((env.lookupVariable(SymbolAtoms.DotSymbol).apply((env.lookupVariable(SymbolAtoms.ArrowRes).apply(env.lookupVariable(SymbolAtoms.XSymbol).crossCons(Compound.nil),null,globals)).crossCons(env.lookupVariable(SymbolAtoms.IdSymbol).apply(CompoundCache.m452 = (CompoundCache.m452 != null ? CompoundCache.m452 : new Compound(CompoundCache.z1451,Compound.nil)),null,globals).crossCons(Compound.nil)),null,globals)).crossCons(env.lookupVariable(SymbolAtoms.IsEqual).apply(env.lookupVariable(SymbolAtoms.ZSymbol).crossCons(((Sexp) Globals.TRUE).crossCons(Compound.nil)),null,globals).flatmap(new ifinternalfunction(4,3,this,env,globals)).crossCons(Compound.nil)),null,globals));
		} else {
			// Any other shape of expression produces the empty list rather than an error.
			return Compound.nil;
		}
	}
}
public Flowable MatchSecondClause(Sexp exp, Frame cframe, Environment env, Globals globals) {
	// Only a form whose functor is `AndAssignOperator` reaches this clause, and its operands are
	// handed on without the functor.
	if (!((exp = WfeHelper.wfeFunctorCheckExpression(exp,(Sexp) SymbolAtoms.AndAssignOperator)) == null)) {
		return MapClauses(((Compound) exp).cdr, cframe, env, globals);
	} else {
		return KStream.theEmptyStream;
	}
}
public Flowable MapClauses(Compound exp, Frame cframe, Environment env, Globals globals) {
	if (!(exp == Compound.nil)) {
		// The first operand must match the `DotRef` pattern, and each resulting frame is passed
		// with the remaining operands through `call` label 0.
		return ParseArgumentList(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 0, new Object[] {exp.cdr, env, globals}));
	} else {
		return KStream.theEmptyStream;
	}
}
public Flowable BindSingleVariable(Compound exp, Frame cframe, Environment env, Globals globals) {
	// The condition holds only for a list of exactly one element, so the assignment form needs
	// exactly two operands.
	if (!((exp == Compound.nil?true:!(exp.cdr == Compound.nil)))) {
		cframe = cframe.addBinding(new Binding(SymbolAtoms.ZSymbol,(Flowable)exp.car));
		return cframe;
	} else {
		return KStream.theEmptyStream;
	}
}
public Flowable ParseArgumentList(Sexp exp, Frame cframe, Environment env, Globals globals) {
	if (!((exp = WfeHelper.wfeFunctorCheckExpression(exp,(Sexp) SymbolAtoms.DotRef)) == null)) {
		return BindTwoVariables(((Compound) exp).cdr, cframe, env, globals);
	} else {
		return KStream.theEmptyStream;
	}
}
public Flowable BindTwoVariables(Compound exp, Frame cframe, Environment env, Globals globals) {
	// For `(DotRef a b)`, the operands are `(a b)` with length 2, so X is bound to a and Y to b;
	// any other count fails.
	if (exp.Length() == 2) {
		cframe = cframe.addBinding(new Binding(SymbolAtoms.XSymbol,(Flowable)exp.car));
		exp = exp.cdr;
		cframe = cframe.addBinding(new Binding(SymbolAtoms.YSymbol,(Flowable)exp.car));
		return cframe;
	} else {
		return KStream.theEmptyStream;
	}
}
public Flowable MatchFirstClause(Sexp exp, Frame cframe, Environment env, Globals globals) {
	if (!((exp = WfeHelper.wfeFunctorCheckExpression(exp,(Sexp) SymbolAtoms.DotRef)) == null)) {
		return BindFirstTwoVariables(((Compound) exp).cdr, cframe, env, globals);
	} else {
		return KStream.theEmptyStream;
	}
}
public Flowable BindFirstTwoVariables(Compound exp, Frame cframe, Environment env, Globals globals) {
	if (exp.Length() == 2) {
		cframe = cframe.addBinding(new Binding(SymbolAtoms.XSymbol,(Flowable)exp.car));
		exp = exp.cdr;
		cframe = cframe.addBinding(new Binding(SymbolAtoms.YSymbol,(Flowable)exp.car));
		return cframe;
	} else {
		return KStream.theEmptyStream;
	}
}

/// <summary>
/// Label 0 resumes `MapClauses`, where `state` holds the remaining operands, the environment and
/// the globals, and `arg` is the frame from the `DotRef` match.
/// </summary>
public override Flowable call(int label, object[] state, Sexp arg) {
	Flowable ret = null;
	switch(label) {
		case 0: 
			ret = BindSingleVariable((Compound)state[0],(Frame)(object)arg,(Environment)state[1],(Globals)state[2]);
			break;
	}
	return ret;
}
/// <summary>
/// Labels 4 and 3 return the two cached results used by the flat-mapped comparison, and any other
/// label returns null.
/// </summary>
public override Flowable ifmethod(int label, Environment env, Globals globals) {
	Flowable ret = null;
	switch(label) {
		case 3: 
			ret = CompoundCache.z1461;
			break;
		case 4: 
			ret = CompoundCache.m462;
			break;
	}
	return ret;
}
}}
