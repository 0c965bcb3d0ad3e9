/*
 * Rewrites one bound expression in one of two shapes. In the first shape, a dot form with exactly
 * two operands becomes a call to the environment's DotKeyword function on ToResult of the first
 * operand and IdKeyword of the selection argument. In the second shape, an AndAssign form holds
 * such a dot pair followed by exactly one more expression. It becomes an AssignKeyword call that
 * assigns a value chosen from that expression to the same dot access. Each matcher method returns
 * either a frame of bindings or the empty-stream marker, and each caller adjoins the first frame
 * to the environment before reading X, Y and Z back by lookup. Any other shape yields the empty
 * compound.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.exceptions;

namespace Zenletia.VBUpgrade.Maps
{
	[Serializable]
	public class SSDataWidgets_B_SSDBGrid_AllowColumnSwapping: Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// The environment handed to the base closure is the one apply later matches incoming
		/// arguments against.
		/// </summary>
		public SSDataWidgets_B_SSDBGrid_AllowColumnSwapping( Zenletia.Kablok.Runtime.evaluator.environments.Environment env):base(env)
		{
		}

		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args,  Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp,  Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Environment __Lenv__ = null;
			// Binds the call's arguments to ExpressionSymbol in an environment built on the
			// captured one, which is where EvaluateSelection reads them.
			__Lenv__ = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat( SymbolCatalog.ExpressionSymbol, args, env );
			return EvaluateSelection( __Lenv__, globals );
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSelection( Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The head of the bound value is the expression being rewritten, and each pattern
			// below is tried against it.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp nArgs = env.lookupVariable(SymbolCatalog.ExpressionSymbol).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable __result__ = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame pattern_env_0 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// The dot shape is tried before the AndAssign shape, and failure is detected by
			// reference comparison with the empty-stream sentinel.
			if (((object) (__result__ = MatchDefinitionHead( nArgs, pattern_env_0, env, globals)))!=KStream.theEmptyStream) {
				// Only the first solution's frame is adjoined, which makes X and Y visible to the
				// lookups below.
				env = env.adjoin((Frame)(object)__result__.getHead());
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable nArgs__2 = env.lookupVariable(SymbolCatalog.DotKeyword);
				// ToResult receives a one-element list holding the value bound to X.
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable pattern_env_1 = env.lookupVariable(SymbolCatalog.ToResult).apply(env.lookupVariable(SymbolCatalog.XSymbol).crossCons(Compound.nil),null,globals);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable nProps = env.lookupVariable(SymbolCatalog.IdKeyword);
				Compound __arg__0;
				// The argument list is built on first use and stored on UpgradeMappings, so later
				// calls, including those from DefineAndApply, reuse the same compound.
				if (UpgradeMappings.SelectionArgumentList!=null) __arg__0 = UpgradeMappings.SelectionArgumentList; else {__arg__0 = new Compound((Sexp)UpgradeMappings.SelectionArgument,Compound.nil);UpgradeMappings.SelectionArgumentList = __arg__0;};
				// For an input Dot(a, b) the result is DotKeyword(ToResult(a),
				// IdKeyword(SelectionArgument)). Y is bound by the match but not used here.
				return nArgs__2.apply(pattern_env_1.crossCons(nProps.apply(__arg__0,(Flowable) null,globals).crossCons(Compound.nil)),null,globals);
			}
			else if (((object) (__result__ = ExpandFunctorArguments( nArgs, pattern_env_0, env, globals)))!=KStream.theEmptyStream) {
				// The frame from this branch carries X and Y from the dot pair and Z from the
				// trailing operand, and DefineAndApply relies on all three.
				env = env.adjoin((Frame)(object)__result__.getHead());
				return DefineAndApply( env,  globals);
			}
			else { __result__ = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;return Compound.nil;}
		}

		/// <summary>
		/// Computes the assigned value first through MatchOptionClause, stores it under ValueSymbol
		/// and forces all its solutions. It then builds the same dot access as the first branch of
		/// EvaluateSelection and passes it to AssignKeyword together with that value.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineAndApply( Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			((Sexp) env.defineVariable( SymbolCatalog.ValueSymbol, MatchOptionClause( env,  globals))).forceAllSolutions();
			// AssignKeyword and DotKeyword are resolved through the environment rather than fixed,
			// so the bindings visible at call time decide what they do.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable pattern_env = env.lookupVariable(SymbolCatalog.AssignKeyword);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable nArgs = env.lookupVariable(SymbolCatalog.DotKeyword);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable pattern_env_2 = env.lookupVariable(SymbolCatalog.ToResult).apply(env.lookupVariable(SymbolCatalog.XSymbol).crossCons(Compound.nil),null,globals);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable nProps = env.lookupVariable(SymbolCatalog.IdKeyword);
			Compound __arg__0;
			if (UpgradeMappings.SelectionArgumentList!=null) __arg__0 = UpgradeMappings.SelectionArgumentList; else {__arg__0 = new Compound((Sexp)UpgradeMappings.SelectionArgument,Compound.nil);UpgradeMappings.SelectionArgumentList = __arg__0;};
			// For AndAssign(Dot(a, b), z) the result is AssignKeyword(DotKeyword(ToResult(a),
			// IdKeyword(SelectionArgument)), Value), where Value comes from z.
			return pattern_env.apply(nArgs.apply(pattern_env_2.crossCons(nProps.apply(__arg__0,(Flowable) null,globals).crossCons(Compound.nil)),null,globals).crossCons(env.lookupVariable(SymbolCatalog.ValueSymbol).crossCons(Compound.nil)),null,globals);
		}

		/// <summary>
		/// Chooses the value for an AndAssign from the expression bound to Z. Each of three
		/// keywords maps to IdKeyword applied to its own cached argument list. Any other expression
		/// falls through to ToResult of Z.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOptionClause( Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Takes the head of Z's value, so the keyword checks compare the expression itself
			// rather than its wrapper.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp nArgs = env.lookupVariable(SymbolCatalog.ZSymbol).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable __result__ = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame pattern_env_0 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// The checks run in order Header, Delimiter, Expected, then the catch-all, and the
			// first one that does not return the empty stream wins.
			if (((object) (__result__ = MatchHeaderKeyword( nArgs, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)))!=KStream.theEmptyStream) {
				env = env.adjoin((Frame)(object)__result__.getHead());
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable nProps = env.lookupVariable(SymbolCatalog.IdKeyword);
				Compound __arg__1;
				// The Header, Delimiter and Expected lists are each cached on UpgradeMappings on
				// first use, in the same way as the selection list.
				if (UpgradeMappings.HeaderArgumentList!=null) __arg__1 = UpgradeMappings.HeaderArgumentList; else {__arg__1 = new Compound((Sexp)UpgradeMappings.HeaderArgument,Compound.nil);UpgradeMappings.HeaderArgumentList = __arg__1;};
				return nProps.apply(__arg__1,(Flowable) null,globals);
			}
			else if (((object) (__result__ = MatchDelimiterKeyword( nArgs, pattern_env_0, env, globals)))!=KStream.theEmptyStream) {
				env = env.adjoin((Frame)(object)__result__.getHead());
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable nProps = env.lookupVariable(SymbolCatalog.IdKeyword);
				Compound __arg__2;
				if (UpgradeMappings.DelimiterArgumentList!=null) __arg__2 = UpgradeMappings.DelimiterArgumentList; else {__arg__2 = new Compound((Sexp)UpgradeMappings.DelimiterArgument,Compound.nil);UpgradeMappings.DelimiterArgumentList = __arg__2;};
				return nProps.apply(__arg__2,(Flowable) null,globals);
			}
			else if (((object) (__result__ = MatchExpectedKeyword( nArgs, pattern_env_0, env, globals)))!=KStream.theEmptyStream) {
				env = env.adjoin((Frame)(object)__result__.getHead());
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable nProps = env.lookupVariable(SymbolCatalog.IdKeyword);
				Compound __arg__3;
				if (UpgradeMappings.ExpectedArgumentList!=null) __arg__3 = UpgradeMappings.ExpectedArgumentList; else {__arg__3 = new Compound((Sexp)UpgradeMappings.ExpectedArgument,Compound.nil);UpgradeMappings.ExpectedArgumentList = __arg__3;};
				return nProps.apply(__arg__3,(Flowable) null,globals);
			}
			else if (((object) (__result__ = BindExpression( nArgs, pattern_env_0, env, globals)))!=KStream.theEmptyStream) {
				env = env.adjoin((Frame)(object)__result__.getHead());
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable pattern_env = env.lookupVariable(SymbolCatalog.ToResult);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable nProps = env.lookupVariable(SymbolCatalog.ZSymbol);
				// Passes the Z variable's value, not the expression bound to OtherSymbol, to
				// ToResult.
				return pattern_env.apply(nProps.crossCons(Compound.nil),null,globals);
			}
			else throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException((Flowable) UpgradeMappings.OutOfLanguageValue);
		}

		/// <summary>
		/// Binds OtherSymbol to the whole expression without inspecting it and returns the extended
		/// frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindExpression( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolCatalog.OtherSymbol,(Flowable) expr));
			return cframe;
		}

		/// <summary>
		/// Succeeds only when the expression is equalp to ExpectedKeyword, and then returns the
		/// incoming frame unchanged because nothing needs binding.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchExpectedKeyword( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((!expr.equalp((Sexp)UpgradeMappings.ExpectedKeyword))) {
				return KStream.theEmptyStream;
			};
			return cframe;
		}

		/// <summary>
		/// Same test as MatchExpectedKeyword, but against DelimiterKeyword.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDelimiterKeyword( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((!expr.equalp((Sexp)UpgradeMappings.DelimiterKeyword))) {
				return KStream.theEmptyStream;
			};
			return cframe;
		}

		/// <summary>
		/// Same test as MatchExpectedKeyword, but against HeaderKeyword.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchHeaderKeyword( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((!expr.equalp((Sexp)UpgradeMappings.HeaderKeyword))) {
				return KStream.theEmptyStream;
			};
			return cframe;
		}

		/// <summary>
		/// wfeFunctorCheckExpression yields the expression when its functor is AndAssignModifier
		/// and null otherwise. Its operand list (the cdr) is then matched by FlatMapArguments.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandFunctorArguments( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression( exp, (Sexp)SymbolCatalog.AndAssignModifier))!=null) {
				return FlatMapArguments( ((Compound)(object)exp).cdr,  cframe,  env,  globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Matches the first operand as a dot pair and then, for each frame that match yields,
		/// matches the remaining operands through the internal continuation. An empty operand list
		/// fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FlatMapArguments( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((!((object) exp == Compound.nil))) {
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable __o = ExpandDimensionSpec(exp.car,cframe,env,globals);
				// The state array order (rest of the operands, environment, globals) must match
				// the casts in call label 0.
				SSDataWidgets_B_SSDBGrid_AllowColumnSwapping __c = this;
				int __l = 0;
				object[] __p= new object[3];
				__p[0] = exp.cdr;__p[1] = env;__p[2] = globals;
				// flatmap feeds each X/Y frame into call as its argument, so BindSingleArgument
				// extends that frame rather than an empty one.
				return __o.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(__c,__l,__p));
			}
			else {
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Binds Z to the sole remaining operand, and succeeds only when exactly one operand is
		/// left.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleArgument( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The condition is true only for a non-empty list whose cdr is nil. For example, (z)
			// binds Z to z, while () and (a b) both return the empty stream.
			if ((!((object) exp != Compound.nil ? (object) exp.cdr != Compound.nil : true))) {
				cframe = cframe.addBinding(new Binding(SymbolCatalog.ZSymbol,(Flowable) exp.car));
				return cframe;
			}
			else {
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Requires the DotModifier functor on the first AndAssign operand and delegates the two
		/// operands to BindPairArguments.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandDimensionSpec( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression( exp, (Sexp)SymbolCatalog.DotModifier))!=null) {
				return BindPairArguments( ((Compound)(object)exp).cdr,  cframe,  env,  globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPairArguments( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Exactly two operands are required. The first is bound to X and the second to Y, and
			// any other count returns the empty stream.
			if (exp.Length()==2) {
				cframe = cframe.addBinding(new Binding(SymbolCatalog.XSymbol,(Flowable) exp.car));exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolCatalog.YSymbol,(Flowable) exp.car));exp = exp.cdr;
				return cframe;
			}
			else {
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Checks for the DotModifier functor on the top-level expression for the first shape in
		/// EvaluateSelection.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDefinitionHead( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression( exp, (Sexp)SymbolCatalog.DotModifier))!=null) {
				return BindLeadingPair( ((Compound)(object)exp).cdr,  cframe,  env,  globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindLeadingPair( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Same rule as BindPairArguments: two operands bound to X and Y in order, otherwise
			// the empty stream.
			if (exp.Length()==2) {
				cframe = cframe.addBinding(new Binding(SymbolCatalog.XSymbol,(Flowable) exp.car));exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolCatalog.YSymbol,(Flowable) exp.car));exp = exp.cdr;
				return cframe;
			}
			else {
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Dispatch point for GenericInternalFunction continuations. The arg is the frame produced
		/// by the preceding match, and state is the array packed by FlatMapArguments.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call( int  label,  object[] state,  Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable __result__ = null;
			// Label 0 is the only label handled, and any other label returns null.
			switch (label) {
				case 0:
					__result__ = BindSingleArgument( (Compound) state[0],  (Frame)(object) arg,  (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1],  (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
			}
			return __result__;
		}
	}
}
