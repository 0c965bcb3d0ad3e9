/*
 * Builds an upgraded expression for a typed source expression, as methods that run inside an
 * interpreter environment. RuleConstructor matches a two-element form, binding Type and
 * Expression, and registers four GoalClosure methods numbered 0 to 3. GoalClosure.apply dispatches
 * on that number: 3 evaluates the rule, 2 runs a format query on Expression, 1 stores one argument
 * in TheType, and 0 reads it back. EvaluateRule builds a dotted member call when Type equals the
 * goal type. Otherwise DefineRelations computes two types and passes the converted expression to
 * Coerce.
 */
namespace Zenletia.VBUpgrade.Rules {
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

	/// <summary>Closure holding the methods of the coerce rule, selected by closure id.
	/// </summary>
[System.Serializable()]
public class GoalClosure : ClosureAtom {
	/// <summary>
	/// Selects which method apply runs; getcopy passes it to the copy so a copied closure
	/// dispatches the same way.
	/// </summary>
	public int closureid = 0;
public GoalClosure(int cid, Environment env, Globals globals) : base(env) {
closureid = cid;
}
	public Flowable EvaluateRule(Environment env, Globals globals) {
		Flowable isEqual = env.lookupVariable(CommonSymbols.IsEqual);
		Flowable type = env.lookupVariable(CommonSymbols.Type);
		Flowable ampType = env.lookupVariable(CommonSymbols.AmpType);
		// Built lazily on first use and cached in a static field, so every GoalClosure instance
		// shares one argument list holding only GoalAtom.
		if (AtomConstants.GoalArgs == null) {
			AtomConstants.GoalArgs = new Compound(AtomConstants.GoalAtom, (Compound)Compound.nil);
		}
		Flowable check = isEqual.apply(type.crossCons(ampType.apply(AtomConstants.GoalArgs, null, globals).crossCons(Compound.nil)), null, globals);
		// Any head other than the FALSE object counts as a match, so a non-boolean result also
		// takes this branch.
		if (!object.ReferenceEquals(check.getHead(), Globals.FALSE)) {
			// Builds ArrowRes(Call(Dot(Id(first), Id(second)), ParamList(Expression))), wrapping
			// the source expression's parameters in a call to a dotted member name.
			Flowable arrowRes = env.lookupVariable(CommonSymbols.ArrowRes);
			Flowable ampCall = env.lookupVariable(CommonSymbols.AmpCall);
			Flowable ampDot = env.lookupVariable(CommonSymbols.AmpDot);
			Flowable firstIdFunction = env.lookupVariable(CommonSymbols.AmpId);
			// Cached in a static field like GoalArgs, so the list is built only once for all
			// instances.
			if (AtomConstants.FirstIdArgs == null) {
				AtomConstants.FirstIdArgs = new Compound(AtomConstants.FirstIdAtom, (Compound)Compound.nil);
			}
			Flowable firstId = firstIdFunction.apply(AtomConstants.FirstIdArgs, null, globals);
			Flowable secondIdFunction = env.lookupVariable(CommonSymbols.AmpId);
			if (AtomConstants.SecondIdArgs == null) {
				AtomConstants.SecondIdArgs = new Compound(AtomConstants.SecondIdAtom, (Compound)Compound.nil);
			}
			Flowable secondId = secondIdFunction.apply(AtomConstants.SecondIdArgs, null, globals);
			Flowable dotted = ampDot.apply(firstId.crossCons(secondId.crossCons(Compound.nil)), null, globals);
			Flowable paramList = env.lookupVariable(CommonSymbols.AmpParamList).apply(env.lookupVariable(CommonSymbols.Expression).crossCons(Compound.nil), null, globals);
			Flowable call = ampCall.apply(dotted.crossCons(paramList.crossCons(Compound.nil)), null, globals);
			return arrowRes.apply(call.crossCons(Compound.nil), null, globals);
		}
		// When the goal-type check fails, the result comes from DefineRelations.
		return object.ReferenceEquals(Globals.TRUE.getHead(), Globals.FALSE) ? Globals.FALSE : DefineRelations(env, globals);
	}
	/// <summary>
	/// Type1 comes from the type that ResolveMatch finds, and Type2 from Type itself; each passes
	/// through ArrowRes and is replaced by Obj() when it equals Variant(). Both must be set before
	/// Coerce reads them at the end.
	/// </summary>
	public Flowable DefineRelations(Environment env, Globals globals) {
		((Sexp)env.defineVariable(CommonSymbols.Type1, env.lookupVariable(CommonSymbols.ArrowRes).apply(ResolveMatch(env, globals).crossCons(Compound.nil), null, globals))).forceAllSolutions();
		Flowable firstIsVariant = env.lookupVariable(CommonSymbols.IsEqual).apply(env.lookupVariable(CommonSymbols.Type1).crossCons(env.lookupVariable(CommonSymbols.Variant).apply((Compound)Compound.nil, null, globals).crossCons(Compound.nil)), null, globals);
		// Type1 must already be defined and forced above, because this line both compares it and
		// may read it back.
		env.setVariable(CommonSymbols.Type1, object.ReferenceEquals(firstIsVariant.getHead(), Globals.FALSE) ? env.lookupVariable(CommonSymbols.Type1) : env.lookupVariable(CommonSymbols.Obj).apply((Compound)Compound.nil, null, globals)).forceAllSolutions();
		
		((Sexp)env.defineVariable(CommonSymbols.Type2, env.lookupVariable(CommonSymbols.ArrowRes).apply(env.lookupVariable(CommonSymbols.Type).crossCons(Compound.nil), null, globals))).forceAllSolutions();
		Flowable secondIsVariant = env.lookupVariable(CommonSymbols.IsEqual).apply(env.lookupVariable(CommonSymbols.Type2).crossCons(env.lookupVariable(CommonSymbols.Variant).apply((Compound)Compound.nil, null, globals).crossCons(Compound.nil)), null, globals);
		env.setVariable(CommonSymbols.Type2, object.ReferenceEquals(secondIsVariant.getHead(), Globals.FALSE) ? env.lookupVariable(CommonSymbols.Type2) : env.lookupVariable(CommonSymbols.Obj).apply((Compound)Compound.nil, null, globals)).forceAllSolutions();
		
		// Coerce takes three arguments in order: the converted expression, the resolved source
		// type and the declared target type.
		Flowable expressionRes = env.lookupVariable(CommonSymbols.Coerce);
		Flowable convertedExpression = env.lookupVariable(CommonSymbols.ArrowRes).apply(env.lookupVariable(CommonSymbols.Expression).crossCons(Compound.nil), null, globals);
		return expressionRes.apply(convertedExpression.crossCons(env.lookupVariable(CommonSymbols.Type1).crossCons(env.lookupVariable(CommonSymbols.Type2).crossCons(Compound.nil))), null, globals);
	}
	/// <summary>
	/// The target is the head of the result that the symbol table's GetType gives for Expression.
	/// For a function-type form such as (AmpFunType T a b), FType is bound to T and returned. Any
	/// other target binds Type2 and is returned unchanged.
	/// </summary>
	public Flowable ResolveMatch(Environment env, Globals globals) {
		Sexp target = MUtils.the_sexecuting(CommonSymbols.GetType, env.lookupVariable(CommonSymbols.SymbolTable)).apply(env.lookupVariable(CommonSymbols.Expression).crossCons(Compound.nil), null, globals).getHead();
		Flowable matched = MatchFunctorForm(target, PairFrame.nil, env, globals);
		if (!object.ReferenceEquals(matched, KStream.theEmptyStream)) {
			// FType is read from the adjoined environment that holds the match frame, not from the
			// caller's environment.
			env = env.adjoin((Frame)matched.getHead());
			return env.lookupVariable(CommonSymbols.FType);
		}
		matched = BindExpression(target, PairFrame.nil, env, globals);
		if (!object.ReferenceEquals(matched, KStream.theEmptyStream)) {
			env = env.adjoin((Frame)matched.getHead());
			return env.lookupVariable(CommonSymbols.Type2);
		}
		throw new OutOfTheLanguageException(AtomConstants.NoMatchAtom);
	}
	/// <summary>
	/// Always returns a frame binding Type2 to expr, never the empty stream.
	/// </summary>
	public Flowable BindExpression(Sexp expr, Frame cframe, Environment env, Globals globals) {
		cframe = cframe.addBinding(new Binding(CommonSymbols.Type2, expr));
		return cframe;
	}
	public Flowable MatchFunctorForm(Sexp exp, Frame cframe, Environment env, Globals globals) {
		// The check returns null when exp is not an AmpFunType form, which gives the empty stream.
		if((exp = WfeHelper.wfeFunctorCheckExpression(exp, CommonSymbols.AmpFunType)) != null)
{
		return BindFirstElement(((Compound) exp).cdr, cframe, env, globals);
}
else
{
			return KStream.theEmptyStream;
		}
	}
	public Flowable BindFirstElement(Compound exp, Frame cframe, Environment env, Globals globals) {
		// A function-type form with no arguments yields the empty stream, so ResolveMatch uses
		// BindExpression instead.
		if (object.ReferenceEquals(exp, Compound.nil)) {
			return KStream.theEmptyStream;
		}
		cframe = cframe.addBinding(new Binding(CommonSymbols.FType, exp.car));
		exp = exp.cdr;
		return BindSegmentTail(exp, exp, cframe, env, globals);
	}
	public Flowable BindSegmentTail(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
		// S is bound to a segment holding every argument after the first, for example (a b) for
		// (AmpFunType T a b).
		cframe = cframe.addBinding(new Binding(CommonSymbols.S, new SegmentAtom(exp, (Compound)Compound.nil)));
		return cframe;
	}
	public Flowable ExecuteQuery(Environment env, Globals globals) {
		return MUtils.the_sexecuting(CommonSymbols.GetExpr, env.lookupVariable(CommonSymbols.FormatExpression)).apply(env.lookupVariable(CommonSymbols.Expression).crossCons(Compound.nil), null, globals);
	}
	/// <summary>
	/// Matches only a list of exactly one element: (x) binds NewType to x, while () or (x y) gives
	/// the empty stream.
	/// </summary>
	public Flowable MatchSingleElement(Compound exp, Environment env, Globals globals) {
		Frame frame = PairFrame.nil;
		if (!object.ReferenceEquals(exp, Compound.nil) && object.ReferenceEquals(exp.cdr, Compound.nil)) {
			frame = frame.addBinding(new Binding(CommonSymbols.NewType, exp.car));
			return frame;
		}
		return KStream.theEmptyStream;
	}
	public Flowable SetResultVariable(Environment env, Globals globals) {
		return env.setVariable(CommonSymbols.TheType, env.lookupVariable(CommonSymbols.NewType));
	}
	public Flowable GetResultVariable(Environment env, Globals globals) {
		return env.lookupVariable(CommonSymbols.TheType);
	}
	/// <summary>
	/// Ids 0, 2 and 3 accept only an empty argument list, and id 1 accepts exactly one argument. An
	/// id outside 0 to 3 leaves match and result null, so apply returns null.
	/// </summary>
	public override Flowable apply(Compound args, Flowable exp, Globals globals) {
		Flowable result = null;
		Flowable match = null;
		switch (closureid) {
		case 3:
			if (object.ReferenceEquals(args, Compound.nil)) {
				match = PairFrame.nil;
				// Each method body runs in the closure's environment extended by the match frame,
				// so the frame's bindings shadow outer names.
				result = EvaluateRule(env.adjoin((Frame)match.getHead()), globals);
			} else {
				match = KStream.theEmptyStream;
			}
			break;
		case 2:
			if (object.ReferenceEquals(args, Compound.nil)) {
				match = PairFrame.nil;
				result = ExecuteQuery(env.adjoin((Frame)match.getHead()), globals);
			} else {
				match = KStream.theEmptyStream;
			}
			break;
		case 1:
			match = MatchSingleElement(args, env, globals);
			if (!object.ReferenceEquals(match, KStream.theEmptyStream)) {
				result = SetResultVariable(env.adjoin((Frame)match.getHead()), globals);
			}
			break;
		case 0:
			if (object.ReferenceEquals(args, Compound.nil)) {
				match = PairFrame.nil;
				result = GetResultVariable(env.adjoin((Frame)match.getHead()), globals);
			} else {
				match = KStream.theEmptyStream;
			}
			break;
		}
		// On a failed match, a Callxoperator exp gives the empty stream and any other symbol is
		// returned as the result. Anything else, including null, throws.
		if (object.ReferenceEquals(match, KStream.theEmptyStream)) {
			if (object.ReferenceEquals(exp, CommonSymbols.Callxoperator)) {
				result = KStream.theEmptyStream;
			} else if (exp is SymbolAtom) {
				result = exp;
			} else {
				throw new OutOfTheLanguageException(exp);
			}
		}
		return result;
	}
	public override ClosureAtom getcopy(Environment env) {
		return new GoalClosure(closureid, env, null);
	}
}

	/// <summary>Type constructor that registers the coerce rule and its methods.
	/// </summary>
[System.Serializable()]
public class RuleConstructor : TypeConstructor {
	public static Flowable RegisterConstructor(SymbolAtom functor, Environment env, Globals globals) {
		return env.defineVariable(functor, new RuleConstructor(env, globals));
	}
	/// <summary>
	/// The four methods are defined only when the environment is not yet initialized, but TheType
	/// is reset to InitialType on every call.
	/// </summary>
	public override void execbody(Environment env, Globals globals) {
		if (!env.IsInitialized()) {
			env.defineMethod(CommonSymbols.GetType, new GoalClosure(0, env, globals));
			env.defineMethod(CommonSymbols.SetType, new GoalClosure(1, env, globals));
			env.defineMethod(CommonSymbols.GetStr, new GoalClosure(2, env, globals));
			env.defineMethod(CommonSymbols.ToRes, new GoalClosure(3, env, globals));
		}
		env.defineVariable(CommonSymbols.TheType, AtomConstants.InitialType);
	}
	public override Flowable match(Compound exp, Environment env, Globals globals) {
		Frame frame = PairFrame.nil;
		// Only a two-element form such as (T e) matches, binding Type to T and Expression to e.
		// Any other length gives the empty stream.
		if (exp.Length() == 2) {
			frame = frame.addBinding(new Binding(CommonSymbols.Type, exp.car));
			exp = exp.cdr;
			frame = frame.addBinding(new Binding(CommonSymbols.Expression, exp.car));
			return frame;
		}
		return KStream.theEmptyStream;
	}
	/// <summary>
	/// Also binds VbExpression in the given environment to this constructor, so code in that
	/// environment can look the constructor up by that name.
	/// </summary>
	public RuleConstructor(Environment e, Globals g) : base(CommonSymbols.AmpCoerce) {
		env = e;
		globals = g;
		type = CommonSymbols.VbExpression;
		e.defineVariable(CommonSymbols.VbExpression, this);
	}
}
}
