/*
 * Rewrites a single expression that can take one of two shapes, tried in order. A DotType form
 * with two operands becomes a dot expression that joins ToResult of its first operand with the
 * Cursor identifier. An AndAssignType form whose operands are such a dot form followed by one
 * value Z becomes an assignment of GetMaskedBoxCursor(Z) to that dot expression. Each matcher
 * returns a Frame of bindings or KStream.theEmptyStream. The AndAssign matchers are chained
 * through flatmap and the call continuation. Any other shape yields Compound.nil.
 */
using System;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade.Maps {
[Serializable]
public class MsMask_MaskedBox_MousePointer : ClosureAtom {
	public MsMask_MaskedBox_MousePointer(Environment env) : base(env) {}
	public override Flowable apply(Compound args, Flowable exp, Globals globals) {
		Environment lexenv = null;
		// EvaluateMatched expects the resulting environment to bind SymbolCatalog.Expression, and
		// it reads the message back from that binding.
		lexenv = MUtils.mmpat(SymbolCatalog.Expression, args, env);
		return EvaluateMatched(lexenv, globals);
	} // End of MsMask_MaskedBox_MousePointer.apply(Compound, Flowable, Globals)
	
	public Flowable EvaluateMatched(Environment env, Globals globals) {
		Sexp message = env.lookupVariable(SymbolCatalog.Expression).getHead();
		Flowable thread = null;
		bool test = false;
		Frame cframe = PairFrame.nil;
		// The order of the checks matters: the plain dot shape is tried first, and the AndAssign
		// shape only runs after that check fails.
		test = ((thread = BindFunctorOperands(message, cframe, env, globals)) == KStream.theEmptyStream);
		if (!test) {
			env = env.adjoin((Frame) thread.getHead());
			return env.lookupVariable(SymbolCatalog.DotKeyword)
				.apply(env.lookupVariable(SymbolCatalog.ToResult)
				.apply(env.lookupVariable(SymbolCatalog.XSymbol)
				.crossCons(Compound.nil), null, globals)
				.crossCons(env.lookupVariable(SymbolCatalog.IdKeyword)
				.apply(MappingSymbols.MappingCache10 ??
				(MappingSymbols.MappingCache10 = new Compound(MappingSymbols.CursorKey,
				(Compound) Compound.nil)), null, globals)
				.crossCons(Compound.nil)), null, globals);
		} else {
			// Only the first frame of the stream is adjoined, so any further matches are ignored.
			test = ((thread = BindFunctorTail(message, cframe, env, globals)) == KStream.theEmptyStream);
			if (!test) {
				env = env.adjoin((Frame) thread.getHead());
				return DefineAndApply(env, globals);
			} else {
				// When neither shape matches, Compound.nil is returned instead of an exception
				// being thrown.
				thread = PairFrame.nil;
				return Compound.nil;
			}
		}
	}
	
	/// <summary>
	/// Cursor is defined first, and forceAllSolutions forces it, so the later lookup of Cursor sees
	/// GetMaskedBoxCursor applied to Z. The assignment target reuses the (CursorKey) list cached in
	/// MappingCache10, which is shared with EvaluateMatched.
	/// </summary>
	public Flowable DefineAndApply(Environment env, Globals globals) {
		((Sexp) env.defineVariable(SymbolCatalog.Cursor,
				env.lookupVariable(SymbolCatalog.GetMaskedBoxCursor)
				.apply(env.lookupVariable(SymbolCatalog.ZSymbol)
				.crossCons(Compound.nil), null, globals))).forceAllSolutions();
		return env.lookupVariable(SymbolCatalog.AssignOperator)
				.apply(env.lookupVariable(SymbolCatalog.DotKeyword)
				.apply(env.lookupVariable(SymbolCatalog.ToResult)
				.apply(env.lookupVariable(SymbolCatalog.XSymbol)
				.crossCons(Compound.nil), null, globals)
				.crossCons(env.lookupVariable(SymbolCatalog.IdKeyword)
				.apply(MappingSymbols.MappingCache10 ??
				(MappingSymbols.MappingCache10 = new Compound(MappingSymbols.CursorKey,
				(Compound) Compound.nil)), null, globals)
				.crossCons(Compound.nil)), null, globals)
				.crossCons(env.lookupVariable(SymbolCatalog.Cursor)
				.crossCons(Compound.nil)), null, globals);
	}
	
	public Flowable BindFunctorTail(Sexp exp, Frame cframe, Environment env, Globals globals) {
		if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, 
				(Sexp) SymbolCatalog.AndAssignType)) != null)) {
			return FlatMapRest(((Compound) exp).cdr, cframe, env, globals);
		} else return KStream.theEmptyStream;
	}
	
	/// <summary>
	/// For operands (d z), BindPairFunctor matches d and binds X. flatmap then hands each resulting
	/// frame to call with label 0, which binds Z to z. An empty operand list gives the empty
	/// stream.
	/// </summary>
	public Flowable FlatMapRest(Compound exp, Frame cframe, Environment env, Globals globals) {
		if (!((exp == Compound.nil))) {
			return BindPairFunctor(exp.car, cframe, env, globals)
				.flatmap(new GenericInternalFunction(this, 0, 
				new object[] { exp.cdr, env, globals }));
		} else return KStream.theEmptyStream;
	}
	
	public Flowable BindHead(Compound exp, Frame cframe, Environment env, Globals globals) {
		// Exactly one operand may remain: (z) binds Z, while () or (z w) fails the whole AndAssign
		// match.
		if (!((exp == Compound.nil) || (!(exp.cdr == Compound.nil)))) {
			cframe = cframe.addBinding(new Binding(SymbolCatalog.ZSymbol, exp.car));
			return cframe;
		} else return KStream.theEmptyStream;
	}
	
	public Flowable BindPairFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
		if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, 
				(Sexp) SymbolCatalog.DotType)) != null)) {
			return BindSingleOperand(((Compound) exp).cdr, cframe, env, globals);
		} else return KStream.theEmptyStream;
	}
	
	public Flowable BindSingleOperand(Compound exp, Frame cframe, Environment env, Globals globals) {
		// For operands (o p), X is bound to o and p gets no binding. One operand or three fail.
		if (exp.Length() == 2) {
			cframe = cframe.addBinding(new Binding(SymbolCatalog.XSymbol, exp.car));
			exp = exp.cdr;
			exp = exp.cdr;
			return cframe;
		} else return KStream.theEmptyStream;
	}
	
	public Flowable BindFunctorOperands(Sexp exp, Frame cframe, Environment env, Globals globals) {
		if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, 
				(Sexp) SymbolCatalog.DotType)) != null)) {
			return BindLengthTwo(((Compound) exp).cdr, cframe, env, globals);
		} else return KStream.theEmptyStream;
	}
	
	public Flowable BindLengthTwo(Compound exp, Frame cframe, Environment env, Globals globals) {
		// Same rule as BindSingleOperand: two operands are required, and only the first is bound
		// to X.
		if (exp.Length() == 2) {
			cframe = cframe.addBinding(new Binding(SymbolCatalog.XSymbol, exp.car));
			exp = exp.cdr;
			exp = exp.cdr;
			return cframe;
		} else return KStream.theEmptyStream;
	}

	/// <summary>
	/// Label 0 is the step queued by FlatMapRest. Its state holds the remaining operands, env and
	/// globals, and arg is the frame produced by BindPairFunctor.
	/// </summary>
	public override Flowable call(int label, object[] state, Sexp arg) {
		Flowable rr = null;
		switch (label) {
		case 0: 
			rr = BindHead((Compound) state[0], (Frame) arg, 
					(Environment) state[1], (Globals) state[2]);
			break;
		} // End of switch
		return rr;
	} // End of MsMask_MaskedBox_MousePointer.call(int, object[], Sexp)
}
}
