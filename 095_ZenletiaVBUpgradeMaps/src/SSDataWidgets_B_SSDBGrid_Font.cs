/*
 * Rewrites one member-access expression into another. apply binds the incoming arguments to
 * ExpressionSymbol. EvaluateMatches then tests two shapes: a Dot form whose second operand is an
 * Id form holding UpgradeMappings.MatchedMemberName, and an AndAssign form whose first operand has
 * that Dot shape and which has exactly one more operand. Each matcher chain adds bindings
 * (XSymbol, and ZSymbol for the second shape) to a Frame and returns the empty stream on failure.
 * On a match, the IsDesignModeFlag value selects an ifmethod label that yields either nil or a
 * rebuilt form naming UpgradeMappings.TargetMemberName.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.matcher;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
namespace Zenletia.VBUpgrade.Maps{
	
	[Serializable()]
	public class SSDataWidgets_B_SSDBGrid_Font : ClosureAtom
	{
		public SSDataWidgets_B_SSDBGrid_Font(Environment env)
			: base(env)
		{
		}
		
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment funcEnv = null;
			// mmpat matches args against ExpressionSymbol, giving the environment from which
			// EvaluateMatches reads the expression to rewrite.
			funcEnv = MUtils.mmpat(SymbolCatalog.ExpressionSymbol, args, env);
			return EvaluateMatches(funcEnv, globals);
		}
		
		public Flowable EvaluateMatches(Environment env, Globals globals)
		{
			Sexp exp = env.lookupVariable(SymbolCatalog.ExpressionSymbol).getHead();
			Flowable result = null;
			Frame cframe = PairFrame.nil;
			// The two shapes need different top functors (Dot versus AndAssign), so at most one
			// matches; only the first frame of the match's result is adjoined to env.
			if ((result = MatchPrimaryClause(exp, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) result.getHead());
				// The flag value goes to ifinternalfunction, which calls back ifmethod with label
				// 158 or 157: 158 gives nil, 157 the rebuilt Dot form.
				return env.lookupVariable(SymbolCatalog.IsDesignModeFlag).flatmap(new ifinternalfunction(158, 157, (Ifable) this, env, globals));
			}
			else if ((result = MatchRestClauses(exp, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) result.getHead());
				// As above, but with labels 160 (nil) and 159 (the rebuilt assignment form).
				return env.lookupVariable(SymbolCatalog.IsDesignModeFlag).flatmap(new ifinternalfunction(160, 159, (Ifable) this, env, globals));
			}
			else
			{
				result = PairFrame.nil;
				// Neither shape matched, so nil is returned in place of a rewrite.
				return Compound.nil;
			}
		}

		public Flowable MatchRestClauses(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// wfeFunctorCheckExpression returns the form when its functor is AndAssignModifier and
			// null otherwise, so the cdr below is the operand list.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AndAssignModifier)) != null)
			{
				return  ApplyClauseSequence(((Compound)exp).cdr, cframe, env,  globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable ApplyClauseSequence(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				// The first operand must match the Dot shape. flatmap then passes each frame it
				// yields to call label 0, with the remaining operands, env and globals as state. A
				// failed first match therefore never reaches BindSingleVariable.
				return MatchFirstClause(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 0, new object[] {exp.cdr, env, globals}));
			}
			return KStream.theEmptyStream;
		}
		
		public Flowable BindSingleVariable(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Exactly one operand must remain: (z) binds ZSymbol to z, while () or (z w) fails.
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.ZSymbol, ((Sexp)exp.car)));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable MatchFirstClause(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Same Dot test as MatchPrimaryClause, here applied to the AndAssign form's first
			// operand.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.DotModifier)) != null)
			{
				return  BindVariablePair(((Compound)exp).cdr, cframe, env,  globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable BindVariablePair(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Operands (a (Id M)) bind XSymbol to a and pass (Id M) on. (a) leaves nothing for the
			// tail, and (a b c) has a non-nil cdr after b, so both fail.
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.XSymbol, ((Sexp)exp.car)));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				return MatchClauseTail(exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable MatchClauseTail(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.IdModifier)) != null)
			{
				return  CheckEmptyTail(((Compound)exp).cdr, cframe, env,  globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable CheckEmptyTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// The Id form needs exactly one operand equal (by equalp) to MatchedMemberName: (M)
			// passes, () and (M N) fail.
			if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp(UpgradeMappings.MatchedMemberName))
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable MatchPrimaryClause(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Entry of the first shape: the top-level form itself must have functor DotModifier.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.DotModifier)) != null)
			{
				return  BindPatternPair(((Compound)exp).cdr, cframe, env,  globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable BindPatternPair(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Same operand rule as BindVariablePair: bind the first operand to XSymbol, then
			// require exactly one more.
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.XSymbol, ((Sexp)exp.car)));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				return MatchPatternTail(exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable MatchPatternTail(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.IdModifier)) != null)
			{
				return  CheckPatternEnd(((Compound)exp).cdr, cframe, env,  globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable CheckPatternEnd(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Same one-operand equalp test as CheckEmptyTail, ending the primary shape.
			if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp(UpgradeMappings.MatchedMemberName))
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Continuation entry for ApplyClauseSequence's flatmap. state holds the rest of the
		/// operand list, env and globals, and arg is the Frame from the first operand's match. Any
		/// other label returns null.
		/// </summary>
		public override Flowable call(int label, Object[] state, Sexp arg)
		{
			Flowable result = null;
			switch (label)
			{
				case 0: 
				result = BindSingleVariable((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
				break;
			}
			return result;
		}
		
		public override Flowable ifmethod(int label, Environment env, Globals globals)
		{
			Flowable result = null;
			switch (label)
			{
				case 159: 
				// Builds Assign(Dot(ToResult(x), Id(TargetMemberArgs)), ToResult(z)). Each keyword
				// is looked up in env and applied to an argument list made by crossCons onto nil.
				result = ((Flowable) env.lookupVariable(SymbolCatalog.AssignKeyword))
						.apply(((Flowable) env.lookupVariable(SymbolCatalog.DotKeyword))
								.apply(((Flowable) env.lookupVariable(SymbolCatalog.ToResult))
										.apply(((Flowable) env.lookupVariable(SymbolCatalog.XSymbol))
												.crossCons(((Flowable) Compound.nil)), null, globals)
										.crossCons(((Flowable) env.lookupVariable(SymbolCatalog.IdKeyword))
												.apply((UpgradeMappings.TargetMemberArgs != null) ? UpgradeMappings.TargetMemberArgs
														: (UpgradeMappings.TargetMemberArgs = new Compound(UpgradeMappings.TargetMemberName, ((Compound) Compound.nil))), null, globals)
												.crossCons(((Flowable) Compound.nil))), null, globals)
								.crossCons(((Flowable) env.lookupVariable(SymbolCatalog.ToResult))
										.apply(((Flowable) env.lookupVariable(SymbolCatalog.ZSymbol))
												.crossCons(((Flowable) Compound.nil)), null, globals)
										.crossCons(((Flowable) Compound.nil))), null, globals);
				break;
				
				case 160: 
				result = Compound.nil;
				break;
				
				case 157: 
				// Builds Dot(ToResult(x), Id(TargetMemberArgs)), the same access as inside label
				// 159. The one-element list (TargetMemberName) is created on first use and kept in
				// the static UpgradeMappings.TargetMemberArgs for later calls.
				result = ((Flowable) env.lookupVariable(SymbolCatalog.DotKeyword))
						.apply(((Flowable) env.lookupVariable(SymbolCatalog.ToResult))
								.apply(((Flowable) env.lookupVariable(SymbolCatalog.XSymbol))
										.crossCons(((Flowable) Compound.nil)), null, globals)
								.crossCons(((Flowable) env.lookupVariable(SymbolCatalog.IdKeyword))
										.apply((UpgradeMappings.TargetMemberArgs != null) ? UpgradeMappings.TargetMemberArgs
												: (UpgradeMappings.TargetMemberArgs = new Compound(UpgradeMappings.TargetMemberName, ((Compound) Compound.nil))), null, globals)
										.crossCons(((Flowable) Compound.nil))), null, globals);
				break;
				
				case 158: 
				result = Compound.nil;
				break;
			}
			// Labels other than 157 to 160 leave result null.
			return result;
		}
	}}
