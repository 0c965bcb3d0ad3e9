/*
 * Rewrites one expression by pattern matching it against two shapes and building a result from
 * functions looked up in the environment. A two-argument DotRef form becomes dot applied to the
 * ArrowRes translation of its first argument and an id call. An AndAssignOperator form whose
 * operands are a two-argument DotRef followed by one value becomes an assign call built the same
 * way. A recognised TRUE or FALSE value becomes an id call, and any other value goes through
 * ArrowRes. Each matcher returns a binding frame on success or KStream.theEmptyStream on failure,
 * and the caller adjoins that frame before looking up X, Y or Z.
 */
#pragma warning disable 109
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.VBUpgrade.Maps {

	/// <summary>
	/// Callable closure atom; the stored environment supplies every function that the rewrites look
	/// up.
	/// </summary>
	[Serializable()]
	public class SSDataWidgets_B_SSDBCombo_AllowNull : ClosureAtom {
		public SSDataWidgets_B_SSDBCombo_AllowNull(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : base(env) {
		}
		/// <summary>
		/// Binds the incoming argument list to the Expression symbol and hands that environment to
		/// EvaluateCond; the exp parameter is not read.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.environments.Environment bindings = MUtils.mmpat(SymbolAtoms.Expression, args, env);
			return EvaluateCond(bindings, globals);
		}
		public Flowable EvaluateCond(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
			// Only the head of the bound Expression value is matched.
			Sexp condition = env.lookupVariable(SymbolAtoms.Expression).getHead();
			Frame emptyFrame = PairFrame.nil;
			Flowable matches = MatchPairCondition(condition, emptyFrame, env, globals);
			// First rule: (DotRef a b) with exactly two arguments binds X = a and Y = b, and only
			// X feeds the result.
			if (!ReferenceEquals(matches, KStream.theEmptyStream)) {
				env = env.adjoin((Frame)(object)matches.getHead());
				Flowable dot = env.lookupVariable(SymbolAtoms.DotSymbol);
				// Runs ArrowRes on the single-element list (X) to get the target that dot
				// receives.
				Flowable target = env.lookupVariable(SymbolAtoms.ArrowRes).apply(env.lookupVariable(SymbolAtoms.XSymbol).crossCons((Flowable)Compound.nil), null, globals);
				Flowable id = env.lookupVariable(SymbolAtoms.IdSymbol);
				Compound idArgs;
				// Builds the id argument list once and stores it in the static CompoundCache slot,
				// so later calls reuse the same Compound instance.
				if (CompoundCache.z1857 != null) idArgs = CompoundCache.z1857; else {
					idArgs = new Compound((Sexp)CompoundCache.m856, Compound.nil);
					CompoundCache.z1857 = idArgs;
				}
				return dot.apply(target.crossCons(id.apply(idArgs, null, globals).crossCons((Flowable)Compound.nil)), null, globals);
			}
			// Second rule, tried only when the DotRef rule fails: an AndAssignOperator form whose
			// operand frame then supplies X and Z.
			matches = MatchApplication(condition, emptyFrame, env, globals);
			if (!ReferenceEquals(matches, KStream.theEmptyStream)) {
				env = env.adjoin((Frame)(object)matches.getHead());
				return EvaluateDefinitionBody(env, globals);
			}
			// Neither rule matched, so the expression yields nil instead of an error.
			return Compound.nil;
		}
		/// <summary>
		/// Defines Value in the environment from the translated Z and forces all its solutions
		/// before assign uses it, then builds assign(dot(ArrowRes(X), id(...)), Value).
		/// </summary>
		public Flowable EvaluateDefinitionBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
			((Sexp)env.defineVariable(SymbolAtoms.ValueSymbol, EvaluateBranches(env, globals))).forceAllSolutions();
			Flowable assign = env.lookupVariable(SymbolAtoms.AssignOperator);
			Flowable dot = env.lookupVariable(SymbolAtoms.DotSymbol);
			Flowable target = env.lookupVariable(SymbolAtoms.ArrowRes).apply(env.lookupVariable(SymbolAtoms.XSymbol).crossCons((Flowable)Compound.nil), null, globals);
			Flowable id = env.lookupVariable(SymbolAtoms.IdSymbol);
			Compound idArgs;
			if (CompoundCache.z1857 != null) idArgs = CompoundCache.z1857; else {
				idArgs = new Compound((Sexp)CompoundCache.m856, Compound.nil);
				CompoundCache.z1857 = idArgs;
			}
			return assign.apply(dot.apply(target.crossCons(id.apply(idArgs, null, globals).crossCons((Flowable)Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolAtoms.ValueSymbol).crossCons((Flowable)Compound.nil)), null, globals);
		}
		/// <summary>
		/// Translates the bound Z value: TRUE and FALSE each map to an id call with their own
		/// cached argument list, and anything else falls through to ArrowRes.
		/// </summary>
		public Flowable EvaluateBranches(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
			Sexp value = env.lookupVariable(SymbolAtoms.ZSymbol).getHead();
			// TRUE is tested before FALSE, and both are tested before the catch-all
			// BindExpression.
			Flowable matches = MatchTrue(value, PairFrame.nil, env, globals);
			if (!ReferenceEquals(matches, KStream.theEmptyStream)) {
				env = env.adjoin((Frame)(object)matches.getHead());
				Flowable trueId = env.lookupVariable(SymbolAtoms.IdSymbol);
				Compound trueArgs;
				if (CompoundCache.m868 != null) trueArgs = CompoundCache.m868; else {
					trueArgs = new Compound((Sexp)CompoundCache.z1867, Compound.nil);
					CompoundCache.m868 = trueArgs;
				}
				return trueId.apply(trueArgs, null, globals);
			}
			matches = MatchFalse(value, PairFrame.nil, env, globals);
			if (!ReferenceEquals(matches, KStream.theEmptyStream)) {
				env = env.adjoin((Frame)(object)matches.getHead());
				Flowable falseId = env.lookupVariable(SymbolAtoms.IdSymbol);
				Compound falseArgs;
				if (CompoundCache.z1871 != null) falseArgs = CompoundCache.z1871; else {
					falseArgs = new Compound((Sexp)CompoundCache.m870, Compound.nil);
					CompoundCache.z1871 = falseArgs;
				}
				return falseId.apply(falseArgs, null, globals);
			}
			// Catch-all branch that binds the value to Other and then translates Z through
			// ArrowRes.
			matches = BindExpression(value, PairFrame.nil, env, globals);
			if (!ReferenceEquals(matches, KStream.theEmptyStream)) {
				env = env.adjoin((Frame)(object)matches.getHead());
				return env.lookupVariable(SymbolAtoms.ArrowRes).apply(env.lookupVariable(SymbolAtoms.ZSymbol).crossCons((Flowable)Compound.nil), null, globals);
			}
			throw new OutOfTheLanguageException((Flowable)CompoundCache.m788);
		}
		/// <summary>
		/// Adds Other to the frame with no test, so this matcher never reports failure itself.
		/// </summary>
		public Flowable BindExpression(Sexp expr, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
			cframe = cframe.addBinding(new Binding(SymbolAtoms.OtherSymbol, (Flowable)expr));
			return cframe;
		}
		/// <summary>
		/// Compares with equalp, so a value matches if it equals Globals.FALSE, not only if it is
		/// that exact object.
		/// </summary>
		public Flowable MatchFalse(Sexp expr, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
			if (!expr.equalp((Sexp)Globals.FALSE)) {
				return KStream.theEmptyStream;
			} else return cframe;
		}
		/// <summary>
		/// Same test as MatchFalse, against Globals.TRUE.
		/// </summary>
		public Flowable MatchTrue(Sexp expr, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
			if (!expr.equalp((Sexp)Globals.TRUE)) {
				return KStream.theEmptyStream;
			} else return cframe;
		}
		/// <summary>
		/// Matches only AndAssignOperator forms and passes their operand list, without the functor,
		/// to EvaluateOperands.
		/// </summary>
		public Flowable MatchApplication(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
			exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolAtoms.AndAssignOperator);
			if (exp != null) {
				return EvaluateOperands(((Compound)exp).cdr, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The first operand must be a two-argument DotRef; the rest of the operands are matched
		/// against each frame it produces. An empty operand list fails at once.
		/// </summary>
		public Flowable EvaluateOperands(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
			if (!ReferenceEquals(exp, Compound.nil)) {
				Flowable matches = MatchPairApplication(exp.car, cframe, env, globals);
				// Carries the remaining operands, environment and globals to the deferred step,
				// which call unpacks by index.
				object[] state = new object[3];
				state[0] = exp.cdr;
				state[1] = env;
				state[2] = globals;
				// Label 0 routes each produced frame through call to BindSingleArgument.
				return matches.flatmap(new GenericInternalFunction((DelayedCallInterface)this, 0, state));
			} else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable BindSingleArgument(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
			// Succeeds only when exactly one operand remains: nil fails, and a non-nil cdr means
			// two or more remain. For example, (DotRef a b) c binds Z = c, while (DotRef a b) c d
			// fails.
			if (!(ReferenceEquals(exp, Compound.nil) ? true : !ReferenceEquals(exp.cdr, Compound.nil))) {
				cframe = cframe.addBinding(new Binding(SymbolAtoms.ZSymbol, (Flowable)exp.car));
				return cframe;
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Same DotRef check as MatchPairCondition, used for the first operand of an
		/// AndAssignOperator form.
		/// </summary>
		public Flowable MatchPairApplication(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
			exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolAtoms.DotRef);
			if (exp != null) {
				return BindPairArguments(((Compound)exp).cdr, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable BindPairArguments(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
			// Requires exactly two arguments and binds them in order to X and Y; (DotRef a) or
			// (DotRef a b c) returns the empty stream.
			if (exp.Length() == 2) {
				cframe = cframe.addBinding(new Binding(SymbolAtoms.XSymbol, (Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolAtoms.YSymbol, (Flowable)exp.car));
				exp = exp.cdr;
				return cframe;
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Strips the DotRef functor after the functor check and passes its argument list to
		/// BindPairParameters; a non-DotRef expression fails.
		/// </summary>
		public Flowable MatchPairCondition(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
			exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolAtoms.DotRef);
			if (exp != null) {
				return BindPairParameters(((Compound)exp).cdr, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Binds the same way as BindPairArguments: the first of exactly two arguments to X and the
		/// second to Y.
		/// </summary>
		public Flowable BindPairParameters(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
			if (exp.Length() == 2) {
				cframe = cframe.addBinding(new Binding(SymbolAtoms.XSymbol, (Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolAtoms.YSymbol, (Flowable)exp.car));
				exp = exp.cdr;
				return cframe;
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Continuation entry for GenericInternalFunction; arg is the frame produced by the first
		/// operand's match.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg) {
			Flowable result = null;
			if (label == 0) {
				result = BindSingleArgument((Compound)state[0], (Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Globals)state[2]);
			}
			// Any label other than 0 returns null.
			return result;
		}
	}
}
