/*
 * Two map closures rewrite matched expression trees by pattern-matching their arguments into
 * binding frames, then calling operators looked up from the environment. PageHeaderFont requires
 * exactly one argument, binds it to X and returns whatever the Nop operator yields.
 * RecordSelectors takes one expression and tries two shapes in order. A two-operand Dot form
 * becomes an Equals comparison. An AndAssign whose operands are a two-operand Dot form followed by
 * exactly one value becomes an Assign. Matchers return a frame or the empty stream, and any other
 * shape yields Compound.nil.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.Maps
{
	/// <summary>
	/// Closure whose application mostly checks the argument count: the argument is bound in the
	/// adjoined environment, but the Nop operator is called with no arguments.
	/// </summary>
	[Serializable]
	public class SSDataWidgets_B_SSDBGrid_PageHeaderFont : ClosureAtom
	{
		
		public SSDataWidgets_B_SSDBGrid_PageHeaderFont (Environment env) : base(env)
		{
		}
		
		public override Flowable apply (Compound args, Flowable exp, Globals globals)
		{
			Environment environment = null;
			Flowable pframe = BindSingleArgument (args, environment, globals);
			// An empty stream means the argument list did not hold exactly one element, for
			// example zero or two arguments, so the call throws instead of returning.
			if (pframe == KStream.theEmptyStream) {
				throw new Exception ("Map out the language");
			}
			{
				// The frame is layered over the closure's captured env, so X is visible to lookups
				// made through the new environment.
				environment = env.adjoin ((Frame)pframe.getHead ());
				return environment.lookupVariable (SymbolCatalog.NopKeyword).apply (Compound.nil, null, globals);
			}
		}
		
		/// <summary>
		/// Returns a one-binding frame (X to the sole argument) for a one-element list, or the
		/// empty stream for nil or longer lists; the env parameter is not consulted.
		/// </summary>
		public Flowable BindSingleArgument (Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if ((exp != Compound.nil && exp.cdr == Compound.nil)) {
				cframe = cframe.addBinding (new Binding (SymbolCatalog.XSymbol, exp.car));
				return cframe;
			} else {
				return KStream.theEmptyStream;
			}
		}
	}
}

namespace Zenletia.VBUpgrade.Maps
{
	[Serializable]
	public class SSDataWidgets_B_SSDBGrid_RecordSelectors : ClosureAtom
	{
		
		public SSDataWidgets_B_SSDBGrid_RecordSelectors (Environment env) : base(env)
		{
		}
		
		public override Flowable apply (Compound args, Flowable exp, Globals globals)
		{
			Environment environment = null;
			// mmpat binds the argument list to the expression symbol, and SelectRecords reads it
			// back with getHead.
			environment = MUtils.mmpat (SymbolCatalog.ExpressionSymbol, args, env);
			return SelectRecords (environment, globals);
		}
		
		public Flowable SelectRecords (Environment env, Globals globals)
		{
			Sexp exp = env.lookupVariable (SymbolCatalog.ExpressionSymbol).getHead ();
			Flowable pframe = null;
			Frame cframe = PairFrame.nil;
			// Tried first: for (Dot g s) the frame binds X=g and Y=s; only X feeds the rewrite.
			if (KStream.theEmptyStream != (pframe = MatchFieldSelector (exp, cframe, env, globals))) {
				env = env.adjoin ((Frame)pframe.getHead ());
				// Builds Equals(Dot(ToResult(X), Id(PropertyName)), Id(ShownStyleName)). The Id
				// argument lists are created on first use and kept in static UpgradeMappings
				// fields, so later calls reuse the same Compound.
				return env.lookupVariable (SymbolCatalog.EqualsKeyword).apply (env.lookupVariable (SymbolCatalog.DotKeyword).apply (env.lookupVariable (SymbolCatalog.ToResult).apply (env.lookupVariable (SymbolCatalog.XSymbol).crossCons (Compound.nil), null, globals).crossCons (env.lookupVariable (SymbolCatalog.IdKeyword).apply (UpgradeMappings.PropertyNameArgs != null ? UpgradeMappings.PropertyNameArgs : UpgradeMappings.PropertyNameArgs = new Compound (UpgradeMappings.PropertyName, Compound.nil), null, globals).crossCons (Compound.nil)), null, globals).crossCons (env.lookupVariable (SymbolCatalog.IdKeyword).apply (UpgradeMappings.ShownStyleArgs != null ? UpgradeMappings.ShownStyleArgs : UpgradeMappings.ShownStyleArgs = new Compound (UpgradeMappings.ShownStyleName, Compound.nil), null, globals).crossCons (Compound.nil)), null, globals);
			} else if (KStream.theEmptyStream != (pframe = MatchSelectorClause (exp, cframe, env, globals))) {
				env = env.adjoin ((Frame)pframe.getHead ());
				// Builds Assign(Dot(ToResult(X), Id(PropertyName)),
				// Question(ForceType(BooleanModifier(), Value), Id(ShownStyleName),
				// Id(HiddenStyleName))), reusing the same cached argument lists as the Equals
				// branch.
				return env.lookupVariable (SymbolCatalog.AssignKeyword).apply (env.lookupVariable (SymbolCatalog.DotKeyword).apply (env.lookupVariable (SymbolCatalog.ToResult).apply (env.lookupVariable (SymbolCatalog.XSymbol).crossCons (Compound.nil), null, globals).crossCons (env.lookupVariable (SymbolCatalog.IdKeyword).apply (UpgradeMappings.PropertyNameArgs != null ? UpgradeMappings.PropertyNameArgs : UpgradeMappings.PropertyNameArgs = new Compound (UpgradeMappings.PropertyName, Compound.nil), null, globals).crossCons (Compound.nil)), null, globals).crossCons (env.lookupVariable (SymbolCatalog.QuestionKeyword).apply (env.lookupVariable (SymbolCatalog.ForceType).apply (env.lookupVariable (SymbolCatalog.BooleanModifier).apply (Compound.nil, null, globals).crossCons (env.lookupVariable (SymbolCatalog.ValueSymbol).crossCons (Compound.nil)), null, globals).crossCons (env.lookupVariable (SymbolCatalog.IdKeyword).apply (UpgradeMappings.ShownStyleArgs != null ? UpgradeMappings.ShownStyleArgs : UpgradeMappings.ShownStyleArgs = new Compound (UpgradeMappings.ShownStyleName, Compound.nil), null, globals).crossCons (env.lookupVariable (SymbolCatalog.IdKeyword).apply (UpgradeMappings.HiddenStyleArgs != null ? UpgradeMappings.HiddenStyleArgs : UpgradeMappings.HiddenStyleArgs = new Compound (UpgradeMappings.HiddenStyleName, Compound.nil), null, globals).crossCons (Compound.nil))), null, globals).crossCons (Compound.nil)), null, globals);
			} else {
				// Neither shape matched, so Compound.nil is returned rather than an exception; the
				// pframe assignment does not affect the result.
				pframe = PairFrame.nil;
				return Compound.nil;
			}
		}
		
		/// <summary>
		/// Matches (AndAssign clause value); the functor check returns the expression or null, and
		/// only its operand list is passed on.
		/// </summary>
		public Flowable MatchSelectorClause (Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (null != (exp = WfeHelper.wfeFunctorCheckExpression (exp, SymbolCatalog.AndAssignModifier))) {
				return ProcessSelectorList (((Compound)exp).cdr, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable ProcessSelectorList (Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil) {
				// The first operand must be a Dot clause; its frame goes through flatmap to call
				// with label 0, which matches the remaining operands. An empty operand list fails
				// at once.
				return MatchFieldClause (exp.car, cframe, env, globals).flatmap (new GenericInternalFunction (this, 0, new object[] { exp.cdr, env, globals }));
			} else {
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Succeeds only when exactly one operand remains after the Dot clause, adding Value to the
		/// frame already holding X and Y: (AndAssign (Dot g s) v) gives X=g, Y=s, Value=v.
		/// </summary>
		public Flowable BindSelectorHead (Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp != Compound.nil && exp.cdr == Compound.nil)) {
				cframe = cframe.addBinding (new Binding (SymbolCatalog.ValueSymbol, exp.car));
				return cframe;
			} else {
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable MatchFieldClause (Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (null != (exp = WfeHelper.wfeFunctorCheckExpression (exp, SymbolCatalog.DotModifier))) {
				return BindFieldPair (((Compound)exp).cdr, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Requires exactly two operands, binding the first to X and the second to Y; one or three
		/// operands give the empty stream.
		/// </summary>
		public Flowable BindFieldPair (Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (2 == exp.Length ()) {
				cframe = cframe.addBinding (new Binding (SymbolCatalog.XSymbol, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding (new Binding (SymbolCatalog.YSymbol, exp.car));
				exp = exp.cdr;
				return cframe;
			} else {
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Same Dot check as MatchFieldClause, but applied to the whole expression instead of an
		/// AndAssign operand.
		/// </summary>
		public Flowable MatchFieldSelector (Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (null != (exp = WfeHelper.wfeFunctorCheckExpression (exp, SymbolCatalog.DotModifier))) {
				return BindFieldSelector (((Compound)exp).cdr, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable BindFieldSelector (Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (2 == exp.Length ()) {
				cframe = cframe.addBinding (new Binding (SymbolCatalog.XSymbol, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding (new Binding (SymbolCatalog.YSymbol, exp.car));
				exp = exp.cdr;
				return cframe;
			} else {
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Continuation entry point: label 0 takes the remaining operand list, env and globals from
		/// state, and the Dot clause frame as arg.
		/// </summary>
		public override Flowable call (int label, object[] state, Sexp arg)
		{
			Flowable ret = null;
			switch (label) {
			case 0:
				{
					return BindSelectorHead ((Compound)state [0], (Frame)arg, (Environment)state [1], (Globals)state [2]);
				}
			}
			// Any label other than 0 yields null.
			return ret;
		}
	}
}
