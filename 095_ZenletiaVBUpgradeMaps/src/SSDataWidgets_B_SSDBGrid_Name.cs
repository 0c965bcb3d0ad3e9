/*
 * Rewrites one expression shape into a name-setting form. apply binds the argument list to
 * ExpressionSymbol, and EvaluateName tries two patterns in turn. Each pattern is built from small
 * matchers that return a Frame of bindings, or the empty stream on failure. The second pattern is
 * nested, so its matchers chain through flatmap continuations that re-enter through call with a
 * numeric label. On a match the environment is extended with the frame and the bound variables
 * feed the output; if nothing matches, the result is nil.
 */
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade.Maps
{
	/// <summary>
	/// A class that defines a closure using a Kablok expression
	/// </summary>
	/// <seealso cref="ClosureAtom">
	/// </seealso>
	[System.Serializable]
	public class SSDataWidgets_B_SSDBGrid_Name:ClosureAtom
	{
		/// <summary> Construct the closure from the given environment.
		/// </summary>
		/// <param name="env">the environment to include in the closure.
		/// </param>
		public SSDataWidgets_B_SSDBGrid_Name(Environment env):base(env)
		{
		}
		
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment env = null;
			// MUtils.mmpat binds the argument list to ExpressionSymbol in an environment built
			// from the captured one; EvaluateName reads that binding back as the expression to
			// match.
			env = MUtils.mmpat(SymbolCatalog.ExpressionSymbol, args, this.env);
			{
				return EvaluateName(env, globals);
			}
		}
		
		
		public Flowable EvaluateName(Environment env, Globals globals)
		{
			Sexp exp = env.lookupVariable(SymbolCatalog.ExpressionSymbol).getHead();
			Flowable fbss = null;
			Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// First pattern: a DotModifier form with exactly two operands, binding X to the first
			// and Y to the second. The result is DotKeyword applied to ToResult of X and to the Id
			// of NameLiteral.
			if ((fbss = MatchFirstPattern(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) fbss.getHead());
				// This is the same lazily built, cached one-element NameLiteral list that
				// ApplyNameFormat uses.
				Compound nameArgs = UpgradeMappings.NameLiteralArgs;
				if (nameArgs == null)
				{
					nameArgs = new Compound((Sexp) UpgradeMappings.NameLiteral, (Compound) Compound.nil);
					UpgradeMappings.NameLiteralArgs = nameArgs;
				}
				return env.lookupVariable(SymbolCatalog.DotKeyword).apply(env.lookupVariable(SymbolCatalog.ToResult).apply(env.lookupVariable(SymbolCatalog.XSymbol).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.IdKeyword).apply(nameArgs, null, globals).crossCons(Compound.nil)), null, globals);
			}
			// The second pattern is tried only when the first fails; MatchSecondPattern describes
			// its shape.
			if ((fbss = MatchSecondPattern(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) fbss.getHead());
				return ApplyNameFormat(env, globals);
			}
			else
			{
				// When neither pattern matches, nil is returned instead of an exception, unlike
				// the ForeColor closures.
				return Compound.nil;
			}
			
		}
		
		/// <summary>
		/// Runs two side effects before building the result, and their order matters:
		/// FinalComponentName must be defined before the design-mode branch looks it up.
		/// </summary>
		public Flowable ApplyNameFormat(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(SymbolCatalog.FinalComponentName, env.lookupVariable(SymbolCatalog.AstToString).apply(env.lookupVariable(SymbolCatalog.ToResult).apply(env.lookupVariable(SymbolCatalog.ComponentSymbol).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals))).forceAllSolutions();
			// The value of IsDesignModeFlag selects ifmethod label 162 or 161. Label 162 passes
			// FinalComponentName to AddInitializeComponentBeginInitStatements, and label 161
			// yields nil.
			env.lookupVariable(SymbolCatalog.IsDesignModeFlag).flatmap(new ifinternalfunction(162, 161, this, env, globals)).forceAllSolutions();
			Compound nameArgs = UpgradeMappings.NameLiteralArgs;
			if (nameArgs == null)
			{
				nameArgs = new Compound((Sexp) UpgradeMappings.NameLiteral, (Compound) Compound.nil);
				UpgradeMappings.NameLiteralArgs = nameArgs;
			}
			// Result: AssignKeyword applied to two operands. The first is the Dot of
			// ToResult(ComponentRef) with Id(NameLiteral); the second is ForceType of
			// StringModifier() with the bound Z.
			return env.lookupVariable(SymbolCatalog.AssignKeyword).apply(env.lookupVariable(SymbolCatalog.DotKeyword).apply(env.lookupVariable(SymbolCatalog.ToResult).apply(env.lookupVariable(SymbolCatalog.ComponentRef).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.IdKeyword).apply(nameArgs, null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.ForceType).apply(env.lookupVariable(SymbolCatalog.StringModifier).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolCatalog.ZSymbol).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals);
		}
		
		
		
		/// <summary>
		/// Matches an AndAssignModifier form with exactly two operands: the first must pass
		/// MatchHeadPattern, and the second is bound to Z. For example, operands (Dot (Dot a b) c)
		/// and d bind This=a, Component=b, ComponentRef=(Dot a b), Y=c and Z=d.
		/// </summary>
		public Flowable MatchSecondPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AndAssignModifier)) != null)
			{
				return 
					ExpandArgumentTail(((Compound) (exp)).cdr, cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		
		
		/// <summary>
		/// An empty operand list fails. Otherwise the first operand is matched, and each resulting
		/// frame continues at call label 2 with the remaining operands.
		/// </summary>
		public Flowable ExpandArgumentTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp != Compound.nil))
			{
				return MatchHeadPattern(exp.car, cframe, env, globals)
					.flatmap(new GenericInternalFunction(this, 2, new object[]{
																				  exp.cdr, env, globals}));
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		
		
		/// <summary>
		/// Label 2 continuation: succeeds only when exactly one operand remains, and adds Z to the
		/// frame built so far.
		/// </summary>
		public Flowable BindSingleArgument(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil || exp.cdr != Compound.nil)
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			cframe = cframe.addBinding(new Binding(SymbolCatalog.ZSymbol, (Flowable) exp.car));
			return cframe;
		}
		
		
		/// <summary>
		/// Works one level down, like MatchSecondPattern: a DotModifier form whose first operand
		/// goes through ExpandMatchedArguments and whose second is bound to Y through label 1.
		/// </summary>
		public Flowable MatchHeadPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.DotModifier)) != null)
			{
				return 
					ExpandHeadArguments(((Compound) (exp)).cdr, cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		
		
		public Flowable ExpandHeadArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp != Compound.nil))
			{
				return ExpandMatchedArguments(exp.car, cframe, env, globals)
					.flatmap(new GenericInternalFunction(this, 1, new object[]{
																				  exp.cdr, env, globals}));
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		
		
		/// <summary>
		/// Label 1 continuation: zero remaining operands, or two or more, yield the empty stream.
		/// </summary>
		public Flowable BindHeadArgument(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil || exp.cdr != Compound.nil)
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			cframe = cframe.addBinding(new Binding(SymbolCatalog.YSymbol, (Flowable) exp.car));
			return cframe;
		}
		
		
		/// <summary>
		/// First matches the inner two-operand Dot form. Label 0 then binds ComponentRef to that
		/// whole inner expression, so both its parts and the expression itself are available.
		/// </summary>
		public Flowable ExpandMatchedArguments(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable ohp = null;
			ohp = MatchPairPattern(exp, cframe, env, globals);
			return ohp.flatmap(new GenericInternalFunction(this, 0, new object[]{
																					exp, env, globals}));
		}
		
		
		public Flowable BindValueArgument(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolCatalog.ComponentRef, (Flowable) exp));
			return cframe;
		}
		
		
		public Flowable MatchPairPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.DotModifier)) != null)
			{
				return 
					BindPairArguments(((Compound) (exp)).cdr, cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		
		/// <summary>
		/// Exactly two operands are required: (a b) binds This=a and Component=b, while (a) or (a b
		/// c) fail.
		/// </summary>
		public Flowable BindPairArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.ThisSymbol, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolCatalog.ComponentSymbol, (Flowable) exp.car));
				return cframe;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		
		public Flowable MatchFirstPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.DotModifier)) != null)
			{
				return 
					BindPatternPair(((Compound) (exp)).cdr, cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		
		/// <summary>
		/// Applies the same two-operand rule as BindPairArguments, but binds X and Y for the first
		/// pattern.
		/// </summary>
		public Flowable BindPatternPair(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.XSymbol, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolCatalog.YSymbol, (Flowable) exp.car));
				return cframe;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Resumes a matcher after flatmap. state holds what GenericInternalFunction captured (the
		/// remaining operands or the expression, then env and globals), and arg is the frame built
		/// so far. An unknown label returns null.
		/// </summary>
		public override Flowable call(int label, System.Object[] state, Sexp arg)
		{
			Flowable ret = null;
			switch (label)
			{
				
				case 2: ret = BindSingleArgument((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]); break;
				case 1: ret = BindHeadArgument((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]); break;
				case 0: ret = BindValueArgument((Sexp) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]); break;
			}
			return ret;
		}
		
		/// <summary>
		/// Holds the branch bodies for the ifinternalfunction built in ApplyNameFormat; an unknown
		/// label returns null.
		/// </summary>
		public override Flowable ifmethod(int label, Environment env, Globals globals)
		{
			Flowable ret = null;
			switch (label)
			{
				
				case 161: ret = Compound.nil; break;
				case 162: ret = env.lookupVariable(SymbolCatalog.AddInitializeComponentBeginInitStatements).apply(env.lookupVariable(SymbolCatalog.FinalComponentName).crossCons(Compound.nil), null, globals); break;
			}
			return ret;
		}
	}
}
