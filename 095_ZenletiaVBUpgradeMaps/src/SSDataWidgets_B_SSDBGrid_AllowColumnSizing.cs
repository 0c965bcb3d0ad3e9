/*
 * Rewrites one expression form into another as a callable closure. apply binds the incoming
 * arguments under ExpressionSymbol, and EvaluateBody tries two shapes in turn on the head of that
 * value. A two-operand DotModifier form becomes a DotKeyword call on the translated first operand
 * and a fixed identifier. An AndAssignModifier form whose operands are such a dot form followed by
 * exactly one more value becomes an AssignKeyword call on that same dot target and a value chosen
 * by ResolveCondition. Matchers return a Frame of new bindings on success or
 * KStream.theEmptyStream on failure, and a successful frame is adjoined to the environment before
 * the builders look up XSymbol, YSymbol and ZSymbol.
 */
#pragma warning disable 109
using System;
namespace Zenletia.VBUpgrade.Maps {
[System.Serializable()]
public class SSDataWidgets_B_SSDBGrid_AllowColumnSizing : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
	public SSDataWidgets_B_SSDBGrid_AllowColumnSizing(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : base(env) {
	}
	public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		Zenletia.Kablok.Runtime.evaluator.environments.Environment env = null;
		// mmpat binds args under ExpressionSymbol in an environment derived from the captured one,
		// and EvaluateBody reads that binding back.
		env = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(SymbolCatalog.ExpressionSymbol, args, this.env);
		return EvaluateBody(env, globals);
	}
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		Zenletia.Kablok.Runtime.parser.sexpressions.Sexp head;
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable result;
		// Only the first element of the bound argument list is inspected here.
		head = env.lookupVariable(SymbolCatalog.ExpressionSymbol).getHead();
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe;
			cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// The dot form is tried first, so an expression matching it never reaches the
			// AndAssign branch; each matcher starts from PairFrame.nil.
			if((result = MatchCondForm(head, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
				// The matching frame is read back through getHead and adjoined, so XSymbol and
				// YSymbol resolve in the lookups below.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead());
				// Builds DotKeyword applied to the list (ToResult of X, IdKeyword of a one-element
				// compound). That compound is created on first use and kept in
				// UpgradeMappings.m5122, so later calls reuse the same instance. For input Dot(a,
				// b) the result is Dot(ToResult(a), Id(...)).
				return env.lookupVariable(SymbolCatalog.DotKeyword).apply(env.lookupVariable(SymbolCatalog.ToResult).apply(env.lookupVariable(SymbolCatalog.XSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.IdKeyword).apply(UpgradeMappings.m5122 != null ? UpgradeMappings.m5122 : UpgradeMappings.m5122 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(UpgradeMappings.z15121, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
			}else if((result = MatchFunctorOperands(head, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead());
				return BuildResult(env, globals);
			}else {
				// Neither shape matched, so the closure yields Compound.nil instead of throwing,
				// unlike ResolveCondition.
				result = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				return (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
			}
		}
	}
	/// <summary>
	/// Evaluates the replacement value first and forces all its solutions, so the value stored
	/// under ValueSymbol is complete before it becomes the second argument of AssignKeyword. The
	/// first argument is rebuilt exactly as in the dot branch of EvaluateBody and shares the cached
	/// m5122 compound. Example: AndAssign(Dot(a, b), TRUE) yields Assign(Dot(ToResult(a), Id(...)),
	/// Id(...)), where the second Id comes from ResolveCondition's TRUE branch.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolCatalog.ValueSymbol, ResolveCondition(env, globals))).forceAllSolutions();
		return env.lookupVariable(SymbolCatalog.AssignKeyword).apply(env.lookupVariable(SymbolCatalog.DotKeyword).apply(env.lookupVariable(SymbolCatalog.ToResult).apply(env.lookupVariable(SymbolCatalog.XSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.IdKeyword).apply(UpgradeMappings.m5122 != null ? UpgradeMappings.m5122 : UpgradeMappings.m5122 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(UpgradeMappings.z15121, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.ValueSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
	}
	/// <summary>
	/// Chooses the assigned value from the head of ZSymbol. The TRUE and FALSE globals each map to
	/// their own cached identifier compound, and any other head is passed to ToResult.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveCondition(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		Zenletia.Kablok.Runtime.parser.sexpressions.Sexp head;
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable result;
		head = env.lookupVariable(SymbolCatalog.ZSymbol).getHead();
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe;
			cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// The order matters: TRUE and FALSE must be tested before BindExpression, which
			// accepts any head.
			if((result = MatchTrue(head, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead());
				// The compound is built once and cached in UpgradeMappings.z15133; the FALSE
				// branch caches its own in m5136.
				return env.lookupVariable(SymbolCatalog.IdKeyword).apply((UpgradeMappings.z15133 != null ? UpgradeMappings.z15133 : UpgradeMappings.z15133 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(UpgradeMappings.m5132, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
			}else if((result = MatchFalse(head, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead());
				return env.lookupVariable(SymbolCatalog.IdKeyword).apply((UpgradeMappings.m5136 != null ? UpgradeMappings.m5136 : UpgradeMappings.m5136 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(UpgradeMappings.z15135, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
			}else if((result = BindExpression(head, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead());
				return env.lookupVariable(SymbolCatalog.ToResult).apply(env.lookupVariable(SymbolCatalog.ZSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
			}else throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException((UpgradeMappings.m788));
		}
	}
	/// <summary>
	/// Matches any expression and records it under OtherSymbol in the given frame.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.OtherSymbol, expr));
		return cframe;
	}
	/// <summary>
	/// Succeeds only when expr is equalp to Globals.FALSE, returning the frame unchanged; otherwise
	/// it returns the empty stream to signal no match.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFalse(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		if(expr.equalp(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) {
			return cframe;
		}else return (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
	}
	/// <summary>
	/// Mirror of MatchFalse for Globals.TRUE, with the same frame-or-empty-stream contract.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTrue(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		if(expr.equalp(Zenletia.Kablok.Runtime.evaluator.Globals.TRUE)) {
			return cframe;
		}else return (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
	}
	/// <summary>
	/// Accepts only an AndAssignModifier form and hands its operand list, the cdr of the checked
	/// expression, to DispatchOperands.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorOperands(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		Zenletia.Kablok.Runtime.parser.sexpressions.Sexp checkExpression;
		if((checkExpression = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AndAssignModifier)) != null) {
			return DispatchOperands(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)checkExpression).cdr, cframe, env, globals);
		}else {
			return (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
		}
	}
	/// <summary>
	/// Needs at least one operand, and the first must be a dot form. The remaining operands are
	/// checked by BindSingleOperand through call with label 0, reached via flatmap. The remaining
	/// operands, env and globals are packed into the state array in that order.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DispatchOperands(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		if(!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
			return MatchLetForm(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[] { exp.cdr, env, globals }));
		}else return (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
	}
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleOperand(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		// Exactly one remaining operand is required; an empty list or two or more give no match.
		// For example, operands (Dot(a, b), c) leave (c) here, and ZSymbol is bound to c in the
		// frame that already holds X and Y.
		if(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
			return (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
		}else {
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.ZSymbol, exp.car));
			return cframe;
		}
	}
	/// <summary>
	/// Performs the same DotModifier check as MatchCondForm, applied here to the first AndAssign
	/// operand.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLetForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		Zenletia.Kablok.Runtime.parser.sexpressions.Sexp checkExpression;
		if((checkExpression = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.DotModifier)) != null) {
			return BindLetPair(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)checkExpression).cdr, cframe, env, globals);
		}else {
			return (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
		}
	}
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindLetPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		// The operand list must have exactly two elements, so Dot(a) or Dot(a, b, c) fail.
		if(exp.Length() == 2) {
			// The first operand binds XSymbol; the assignment inside the argument moves exp to its
			// tail, so its car is the second operand, which binds YSymbol.
			return cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.XSymbol, exp.car)).addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.YSymbol, (exp = exp.cdr).car));
		}else {
			return (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
		}
	}
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCondForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		Zenletia.Kablok.Runtime.parser.sexpressions.Sexp checkExpression;
		if((checkExpression = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.DotModifier)) != null) {
			return BindArgumentPair(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)checkExpression).cdr, cframe, env, globals);
		}else {
			return (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
		}
	}
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindArgumentPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		// Uses the same two-operand rule as BindLetPair: Dot(a, b) binds XSymbol to a and YSymbol
		// to b, and any other length yields the empty stream.
		if(exp.Length() == 2) {
			return cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.XSymbol, exp.car)).addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.YSymbol, (exp = exp.cdr).car));
		}else {
			return (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
		}
	}
	/// <summary>
	/// Continuation entry used by flatmap. Label 0 is the only one handled, and any other label
	/// returns null. state must hold operands, environment and globals in the order
	/// DispatchOperands packs them, and arg is the frame produced by MatchLetForm.
	/// </summary>
	public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
		switch(label) {
		case 0:
		{ 
			result = BindSingleOperand(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals)state[2]));
			break;
		}
		}
		return result;
	}
}}
