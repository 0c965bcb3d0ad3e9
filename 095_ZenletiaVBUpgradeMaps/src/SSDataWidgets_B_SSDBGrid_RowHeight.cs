/*
 * Rewrites one grid row-height expression into another form by pattern matching over Kablok
 * s-expressions. apply binds the incoming arguments under ExpressionSymbol, and EvaluateBody then
 * tries two patterns in order. The first is a two-operand dot form, treated as a property read.
 * The second is an assignment form whose first argument is such a dot form and which has exactly
 * one more argument. Each matcher returns either a frame binding X, Y and, for the second pattern,
 * Z, or the empty stream; the first frame found is adjoined to the environment before the
 * replacement is built.
 */
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.VBUpgrade.Maps;
using System;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.Maps
{
	#pragma warning disable 219, 162
	
	[Serializable]
	public class SSDataWidgets_B_SSDBGrid_RowHeight:ClosureAtom
	{
		
		public SSDataWidgets_B_SSDBGrid_RowHeight(Environment env):base(env)
		{
		}
		
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment newEnv = null;
			// mmpat binds the argument list to ExpressionSymbol in a new environment built on the
			// closure's own env, and EvaluateBody reads it back from there.
			newEnv = MUtils.mmpat(SymbolCatalog.ExpressionSymbol, args, env);
			return EvaluateBody(newEnv, globals);
		}
		
		//BEGIN: applyAux methods
		public Flowable EvaluateBody(Environment env, Globals globals)
		{
			// Only the head of the bound value is matched, so any further arguments are ignored.
			Sexp exp = env.lookupVariable(SymbolCatalog.ExpressionSymbol).getHead();
			Flowable turn = null;
			Frame frameAux = PairFrame.nil;
			// The dot pattern is tried before the assignment pattern.
			if ((turn = MatchHead(exp, frameAux, env, globals)) != KStream.theEmptyStream)
			{
				// The first frame in the result stream supplies the X and Y bindings used below.
				env = env.adjoin((Frame) turn.getHead());
				// Builds funcall(id(getter), dot(ToResult(X), id(property))), so the read of X's
				// property is wrapped in a call to the getter. The RowHeight*Args fields are
				// static: each is built on first use and reused by every later rewrite.
				return env.lookupVariable(SymbolCatalog.FuncallKeyword).apply(env.lookupVariable(SymbolCatalog.IdKeyword).apply(UpgradeMappings.RowHeightGetterArgs = UpgradeMappings.RowHeightGetterArgs == null?new Compound(UpgradeMappings.RowHeightGetterName, ((Compound) Compound.nil)):UpgradeMappings.RowHeightGetterArgs, null, globals).crossCons(env.lookupVariable(SymbolCatalog.DotKeyword).apply(env.lookupVariable(SymbolCatalog.ToResult).apply(env.lookupVariable(SymbolCatalog.XSymbol).crossCons(((Compound) Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.IdKeyword).apply(UpgradeMappings.RowHeightPropertyArgs = UpgradeMappings.RowHeightPropertyArgs == null?new Compound(UpgradeMappings.RowHeightPropertyName, ((Compound) Compound.nil)):UpgradeMappings.RowHeightPropertyArgs, null, globals).crossCons(((Compound) Compound.nil))), null, globals).crossCons(((Compound) Compound.nil))), null, globals);
			}
			else
			{
				if ((turn = MatchClauses(exp, frameAux, env, globals)) != KStream.theEmptyStream)
				{
					env = env.adjoin((Frame) turn.getHead());
					// Builds assign(dot(ToResult(X), id(property)), funcall(id(conversion
					// function), ForceType(IntegerModifier(), Z))). The assigned value Z is forced
					// to integer and passed through the conversion function before it is stored in
					// the property.
					return env.lookupVariable(SymbolCatalog.AssignKeyword).apply(env.lookupVariable(SymbolCatalog.DotKeyword).apply(env.lookupVariable(SymbolCatalog.ToResult).apply(env.lookupVariable(SymbolCatalog.XSymbol).crossCons(((Compound) Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.IdKeyword).apply(UpgradeMappings.RowHeightPropertyArgs = UpgradeMappings.RowHeightPropertyArgs == null?new Compound(UpgradeMappings.RowHeightPropertyName, ((Compound) Compound.nil)):UpgradeMappings.RowHeightPropertyArgs, null, globals).crossCons(((Compound) Compound.nil))), null, globals).crossCons(env.lookupVariable(SymbolCatalog.FuncallKeyword).apply(env.lookupVariable(SymbolCatalog.IdKeyword).apply(UpgradeMappings.ConversionFunctionArgs = UpgradeMappings.ConversionFunctionArgs == null?new Compound(UpgradeMappings.ConversionFunctionName, ((Compound) Compound.nil)):UpgradeMappings.ConversionFunctionArgs, null, globals).crossCons(env.lookupVariable(SymbolCatalog.ForceType).apply(env.lookupVariable(SymbolCatalog.IntegerModifier).apply(((Compound) Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.ZSymbol).crossCons(((Compound) Compound.nil))), null, globals).crossCons(((Compound) Compound.nil))), null, globals).crossCons(((Compound) Compound.nil))), null, globals);
				}
				else
				{
					turn = PairFrame.nil;
					// Neither pattern matched, so the result is the empty compound rather than the
					// empty stream.
					return Compound.nil;
				}
			}
		}
		/// <summary>
		/// Accepts only an expression whose functor is AndAssignModifier and passes its argument
		/// list (cdr) on to FlatMapClauses.
		/// </summary>
		public Flowable MatchClauses(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AndAssignModifier)) != null)
			{
				return FlatMapClauses(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable FlatMapClauses(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				// The first argument must be a two-operand dot form. For every frame it yields,
				// label 0 calls back into call, which checks the remaining arguments against that
				// frame. An empty argument list fails at once.
				return MatchPairForm(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 0, new object[]{exp.cdr, env, globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable BindSingleSymbol(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Succeeds only when exactly one argument remains after the dot form, binding it as Z
			// in the frame from MatchPairForm. None, or two or more, fail.
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.ZSymbol, (Flowable) exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Applies the same dot-functor test as MatchHead to the first argument of the assignment
		/// form.
		/// </summary>
		public Flowable MatchPairForm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.DotModifier)) != null)
			{
				return BindPairPattern(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable BindPairPattern(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Requires exactly two operands: the first is bound to X and the second to Y, with the
			// frame reassigned after each addBinding.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.XSymbol, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolCatalog.YSymbol, (Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Tests for the DotModifier functor and hands the operands to BindTwoPatterns; any other
		/// expression gives the empty stream.
		/// </summary>
		public Flowable MatchHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.DotModifier)) != null)
			{
				return BindTwoPatterns(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable BindTwoPatterns(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Follows the same rule as BindPairPattern: one or three operands give the empty
			// stream, and exactly two bind X and then Y.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.XSymbol, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolCatalog.YSymbol, (Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		//END: applyAux methods
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable turn = null;
			// FlatMapClauses registers only label 0. Here state holds the remaining arguments,
			// environment and globals, and arg is the frame built so far. Any other label leaves
			// turn null.
			switch (label)
			{
				
				
				case 0: 
					turn = BindSingleSymbol((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				}
			return turn;
		}
	
	}
	#pragma warning restore 219, 162
}
