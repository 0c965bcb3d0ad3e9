/*
 * Rewrites one matched expression into a member access. A two-operand AndDot form becomes Dot
 * applied to the ArrowResult of its first operand and the Id of the bold value. An AndAssign form
 * whose first operand is such an AndDot form, followed by exactly one more operand, becomes an
 * Assign of that same access to a true or false style value. That style value is chosen from the
 * ArrowResult of the extra operand. apply binds the input to ExpressionSymbol, EvaluateBranches
 * tries the two patterns in order, and each matcher returns either a frame of X, Y and Z bindings
 * or the empty stream; any other form yields Compound.nil.
 */
namespace Zenletia.VBUpgrade.Maps {
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.utils;
	using Zenletia.Kablok.Runtime.matcher;
	[System.Serializable]
	public class SSDataWidgets_B_Font_Bold : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
		public SSDataWidgets_B_Font_Bold(Environment env) : 
				base(env) {
		}
		/// <summary>
		/// Matches args against ExpressionSymbol in the captured env, so the environment handed to
		/// EvaluateBranches holds the whole input under that symbol.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals) {
			Environment local_env = null;
			local_env = MUtils.mmpat(SexpressionSymbols.ExpressionSymbol, args, env);
			return EvaluateBranches(local_env, globals);
		}
		public Flowable EvaluateBranches(Environment env, Globals globals) {
			// Only the head of the bound value is matched, and each matcher starts from an empty
			// frame.
			Sexp g__Expr00 = env.lookupVariable(SexpressionSymbols.ExpressionSymbol).getHead();
			Flowable g__TELVERELLocalJump00 = null;
			Frame cframe1 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// A successful match returns a frame rather than the empty stream; its head is
			// adjoined so that X and Y resolve in the lookups below.
			if ((g__TELVERELLocalJump00 = MatchBoldCall(g__Expr00, cframe1, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)g__TELVERELLocalJump00.getHead());
				// The one-element argument list is built on first use and stored back into
				// MappingTable, so later calls and ApplyFontStyle share the same list.
				Compound boldArgs = MappingTable.BoldValueArgs;
				if (boldArgs == null) {
					boldArgs = new Compound((Sexp)MappingTable.BoldValueAtom, (Compound)Compound.nil);
					MappingTable.BoldValueArgs = boldArgs;
				}
				// Example: for (AndDot a b), X is a and the result is Dot applied to the list
				// (ArrowResult(a) Id(bold)).
				return env.lookupVariable(SexpressionSymbols.DotSymbol).apply(env.lookupVariable(SexpressionSymbols.ArrowResultSymbol).apply(env.lookupVariable(SexpressionSymbols.XSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(SexpressionSymbols.IdSymbol).apply(boldArgs, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
			} else if ((g__TELVERELLocalJump00 = MatchBoldArguments(g__Expr00, cframe1, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)g__TELVERELLocalJump00.getHead());
				return ApplyFontStyle(env, globals);
			} else {
				// Neither pattern matched, so the empty list is returned.
				g__TELVERELLocalJump00 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			}
		}
		public Flowable ApplyFontStyle(Environment env, Globals globals) {
			((Sexp)env.defineVariable(SexpressionSymbols.ResultZSymbol, ResolveStyleValue(env, globals))).forceAllSolutions();
			Compound boldArgs = MappingTable.BoldValueArgs;
			if (boldArgs == null) {
				boldArgs = new Compound((Sexp)MappingTable.BoldValueAtom, (Compound)Compound.nil);
				MappingTable.BoldValueArgs = boldArgs;
			}
			// Builds Assign applied to (access style), where access is constructed exactly as in
			// the AndDot branch of EvaluateBranches and style is ResultZ.
			return env.lookupVariable(SexpressionSymbols.AssignSymbol).apply(env.lookupVariable(SexpressionSymbols.DotSymbol).apply(env.lookupVariable(SexpressionSymbols.ArrowResultSymbol).apply(env.lookupVariable(SexpressionSymbols.XSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(SexpressionSymbols.IdSymbol).apply(boldArgs, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(SexpressionSymbols.ResultZSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}
		public Flowable ResolveStyleValue(Environment env, Globals globals) {
			// ArrowResult is applied to the Z operand, and only the head of its result is tested.
			Sexp g__Expr00 = env.lookupVariable(SexpressionSymbols.ArrowResultSymbol).apply(env.lookupVariable(SexpressionSymbols.ZSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead();
			Flowable g__TELVERELLocalJump00 = null;
			Frame cframe1 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Example: if ArrowResult(Z) is equalp to Globals.TRUE, Id of the true style atom is
			// returned; any other value takes the false style.
			if ((g__TELVERELLocalJump00 = MatchTrueValue(g__Expr00, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)g__TELVERELLocalJump00.getHead());
				Compound trueArgs = MappingTable.TrueStyleArgs;
				if (trueArgs == null) {
					trueArgs = new Compound((Sexp)MappingTable.TrueStyleAtom, (Compound)Compound.nil);
					MappingTable.TrueStyleArgs = trueArgs;
				}
				return env.lookupVariable(SexpressionSymbols.IdSymbol).apply(trueArgs, null, globals);
			} else {
				// The fallback adjoins an empty frame, so no new bindings are added before the
				// false style is built.
				g__TELVERELLocalJump00 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)g__TELVERELLocalJump00.getHead());
				Compound falseArgs = MappingTable.FalseStyleArgs;
				if (falseArgs == null) {
					falseArgs = new Compound((Sexp)MappingTable.FalseStyleAtom, (Compound)Compound.nil);
					MappingTable.FalseStyleArgs = falseArgs;
				}
				return env.lookupVariable(SexpressionSymbols.IdSymbol).apply(falseArgs, null, globals);
			}
		}
		public Flowable MatchTrueValue(Sexp expr, Frame cframe, Environment env, Globals globals) {
			// Uses equalp rather than reference identity; on success the incoming frame passes
			// through unchanged.
			if (!expr.equalp(Globals.TRUE)) {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return cframe;
		}
		public Flowable MatchBoldArguments(Sexp exp, Frame cframe, Environment env, Globals globals) {
			// wfeFunctorCheckExpression gives back the compound when its functor is
			// AndAssignSymbol and null otherwise; the cdr holds the operands.
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SexpressionSymbols.AndAssignSymbol)) != null) {
				return EvaluateArguments(((Compound)exp).cdr, cframe, env, globals);
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		public Flowable EvaluateArguments(Compound exp, Frame cframe, Environment env, Globals globals) {
			// An AndAssign with no operands fails. Otherwise the first operand must match the
			// AndDot pattern, and flatmap passes each frame it yields to the label 0 continuation,
			// which checks the remaining operands.
			if (exp != Compound.nil) {
				Flowable g__TELVERELLocalJump00 = EvaluateExpression(exp.car, cframe, env, globals);
				return g__TELVERELLocalJump00.flatmap(new GenericInternalFunction(this, 0, new object[] { exp.cdr, env, globals }));
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		public Flowable BindSingleArgument(Compound exp, Frame cframe, Environment env, Globals globals) {
			// Exactly one operand must remain after the AndDot one, and it is bound to Z. Example:
			// (AndAssign (AndDot a b) c) binds X=a, Y=b, Z=c, while zero or two extra operands
			// give the empty stream.
			if (exp != Compound.nil && exp.cdr == Compound.nil) {
				cframe = cframe.addBinding(new Binding(SexpressionSymbols.ZSymbol, exp.car));
				return cframe;
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		public Flowable EvaluateExpression(Sexp exp, Frame cframe, Environment env, Globals globals) {
			// Applies to the first operand of an AndAssign and runs the same functor test as
			// MatchBoldCall.
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SexpressionSymbols.AndDotSymbol)) != null) {
				return BindTwoArguments(((Compound)exp).cdr, cframe, env, globals);
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		public Flowable BindTwoArguments(Compound exp, Frame cframe, Environment env, Globals globals) {
			// Length must be exactly two. X gets the first operand and Y the second, both added
			// onto the incoming frame.
			if (exp.Length() == 2) {
				cframe = cframe.addBinding(new Binding(SexpressionSymbols.XSymbol, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SexpressionSymbols.YSymbol, exp.car));
				exp = exp.cdr;
				return cframe;
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		public Flowable MatchBoldCall(Sexp exp, Frame cframe, Environment env, Globals globals) {
			// This is the first pattern tried by EvaluateBranches; the AndDot functor check leaves
			// only the operand list for binding.
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SexpressionSymbols.AndDotSymbol)) != null) {
				return BindPairArguments(((Compound)exp).cdr, cframe, env, globals);
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		public Flowable BindPairArguments(Compound exp, Frame cframe, Environment env, Globals globals) {
			// Example: (AndDot a b) gives X=a and Y=b, while one or three operands give the empty
			// stream.
			if (exp.Length() == 2) {
				cframe = cframe.addBinding(new Binding(SexpressionSymbols.XSymbol, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SexpressionSymbols.YSymbol, exp.car));
				exp = exp.cdr;
				return cframe;
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Continuation dispatcher for GenericInternalFunction. Label 0 receives the frame from
		/// EvaluateExpression as arg, and the saved remaining operands, env and globals as state;
		/// any other label returns null.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg) {
			Flowable ret__val = null;
			switch (label) {
			case 0:
				ret__val = BindSingleArgument((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
				break;
			default:
				break;
			}
			return ret__val;
		}
	}
}
