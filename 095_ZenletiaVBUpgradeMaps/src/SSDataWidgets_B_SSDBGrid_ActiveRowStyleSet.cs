/*
 * Rewrites one matched expression into a new expression tree for the grid's active-row style
 * setting. apply binds the incoming arguments under ExpressionSymbol. RenderActiveRowStyle then
 * tries two patterns on the bound expression, in order. The first is a two-argument Dot form that
 * binds X and Y. The second is an AndAssign form whose first argument is such a Dot form and whose
 * single remaining argument is bound as Z. The frame from the first pattern that matches is
 * adjoined to the environment, and that pattern's template is built from the keyword closures
 * looked up there; if neither matches, the result is Compound.nil.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.Maps
{
	[Serializable]
	public class SSDataWidgets_B_SSDBGrid_ActiveRowStyleSet : ClosureAtom
	{

		public SSDataWidgets_B_SSDBGrid_ActiveRowStyleSet(Environment env) : 
			base(env)
		{
		}

		/// <summary>
		/// Matches the whole argument list against ExpressionSymbol in the captured environment, so
		/// RenderActiveRowStyle can read the expression back by lookup.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment env = null;
			env = MUtils.mmpat(SymbolCatalog.ExpressionSymbol, args, this.env);
			return RenderActiveRowStyle(env, globals);
		}

		public Flowable RenderActiveRowStyle(Environment env, Globals globals)
		{
			// Only the head of the bound value is inspected; the pattern helpers below work on
			// that single s-expression.
			Sexp exp = env.lookupVariable(SymbolCatalog.ExpressionSymbol).getHead();
			Flowable frame = null;
			// Each pattern starts from an empty frame; a helper returns either the empty stream
			// for no match or a result whose head is the frame of bindings.
			PairFrame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ((frame = ParseHeaderForm(exp, cframe, env, globals)) != KStream.theEmptyStream)
			{
				// Adjoining the frame makes X and Y visible to the lookups that follow.
				env = env.adjoin((Frame) frame.getHead());
				Flowable rator__75___3 = env.lookupVariable(SymbolCatalog.DotKeyword);
				Flowable rand__75___6 = env.lookupVariable(SymbolCatalog.ToResult).apply(env.lookupVariable(SymbolCatalog.XSymbol).crossCons(Compound.nil), null, globals);
				Flowable rator__74___8 = env.lookupVariable(SymbolCatalog.ValInArrayKeyword);
				Flowable rator__73___10 = env.lookupVariable(SymbolCatalog.DotKeyword);
				Flowable rator__72___12 = env.lookupVariable(SymbolCatalog.IdKeyword);
				// Builds Dot(ToResult(X), ValInArray(Dot(Id(z15457), Id(z15473)))). Each Id
				// argument list is created on first use and cached in an UpgradeMappings field, so
				// later calls reuse the same Compound instance.
				return rator__75___3.apply(rand__75___6.crossCons(rator__74___8.apply(rator__73___10.apply(rator__72___12.apply((UpgradeMappings.z15457 != null)?UpgradeMappings.z15457: UpgradeMappings.z15457=new Compound(UpgradeMappings.z1613, Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.IdKeyword).apply((UpgradeMappings.z15473 != null)?UpgradeMappings.z15473: UpgradeMappings.z15473=new Compound(UpgradeMappings.m4734, Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);
			}
			// Reached only when the Dot form fails; expects (AndAssign (Dot X Y) Z).
			if ((frame = ParseStyleClauses(exp, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) frame.getHead());
				Flowable rator__55___2 = env.lookupVariable(SymbolCatalog.AssignKeyword);
				// Left-hand side: ToResult(X) followed by three Dot steps, through Id(z15457),
				// Id(z15479) and Id(z15481).
				Flowable rand__71___5 = env.lookupVariable(SymbolCatalog.DotKeyword).apply(env.lookupVariable(SymbolCatalog.DotKeyword).apply(env.lookupVariable(SymbolCatalog.DotKeyword).apply(env.lookupVariable(SymbolCatalog.ToResult).apply(env.lookupVariable(SymbolCatalog.XSymbol).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.IdKeyword).apply((UpgradeMappings.z15457 != null)?UpgradeMappings.z15457: UpgradeMappings.z15457=new Compound(UpgradeMappings.z1613, Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.IdKeyword).apply((UpgradeMappings.z15479 != null)?UpgradeMappings.z15479: UpgradeMappings.z15479=new Compound(UpgradeMappings.z1615, Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.IdKeyword).apply((UpgradeMappings.z15481 != null)?UpgradeMappings.z15481: UpgradeMappings.z15481=new Compound(UpgradeMappings.m5480, Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);
				Flowable rator__70___6 = env.lookupVariable(SymbolCatalog.ValInArrayKeyword);
				// Assigns ValInArray(Dot(Dot(ToResult(X), Id(z15457)), Id(z15473)), Z) to it, so
				// the value side reuses the same first two members as the Dot-form template.
				return rator__55___2.apply(rand__71___5.crossCons(rator__70___6.apply(env.lookupVariable(SymbolCatalog.DotKeyword).apply(env.lookupVariable(SymbolCatalog.DotKeyword).apply(env.lookupVariable(SymbolCatalog.ToResult).apply(env.lookupVariable(SymbolCatalog.XSymbol).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.IdKeyword).apply((UpgradeMappings.z15457 != null)?UpgradeMappings.z15457: UpgradeMappings.z15457=new Compound(UpgradeMappings.z1613, Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.IdKeyword).apply((UpgradeMappings.z15473 != null)?UpgradeMappings.z15473: UpgradeMappings.z15473=new Compound(UpgradeMappings.m4734, Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.ZSymbol).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals);
			}
			{
				cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				// No pattern matched, so the empty compound is returned rather than the empty
				// stream, and callers get nil for an expression this mapping does not handle.
				return Compound.nil;
			}
		}

		public Flowable ParseStyleClauses(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// A non-null result means exp has the AndAssign functor; its arguments are the cdr.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AndAssignModifier)) != null)
			{
				return ProcessStyleList(((Compound) exp).cdr, cframe, env, globals);
			}
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable ProcessStyleList(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// An empty argument list fails the match.
			if (!(Compound.nil == exp))
			{
				// Matches the first argument as a Dot pair, then flatmaps the result through label
				// 0 of call, which passes the remaining arguments and the new frame to
				// BindSingleValue. For (AndAssign (Dot a b) c), the first step binds X=a and Y=b
				// and the second binds Z=c.
				return ParseStyleForm(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 0, new object[]{exp.cdr, env, globals}));
			}
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable BindSingleValue(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Succeeds only when exactly one argument remains; zero, two or more leftovers give
			// the empty stream.
			if (Compound.nil != exp && Compound.nil == exp.cdr)
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.ZSymbol, (Flowable) exp.car));
				return cframe;
			}
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable ParseStyleForm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.DotModifier)) != null)
			{
				return BindStylePair(((Compound) exp).cdr, cframe, env, globals);
			}
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable BindStylePair(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Needs exactly two arguments: the first becomes X and the second Y; any other count
			// fails.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.XSymbol, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolCatalog.YSymbol, (Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Applies the same Dot check and X/Y binding as ParseStyleForm, here for the first pattern
		/// tried by RenderActiveRowStyle.
		/// </summary>
		public Flowable ParseHeaderForm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.DotModifier)) != null)
			{
				return BindHeaderPair(((Compound) exp).cdr, cframe, env, globals);
			}
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable BindHeaderPair(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.XSymbol, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolCatalog.YSymbol, (Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Continuation dispatcher used by flatmap. Label 0 unpacks the remaining arguments,
		/// environment and globals saved in ProcessStyleList, and treats arg as the frame so far;
		/// any other label returns null.
		/// </summary>
		public override Flowable call(int label, Object[] state, Sexp arg)
		{
			Flowable __fnresult = null;
			int __fnvar = label;
			do
			{
				if (__fnvar == 0)
				{
					__fnresult = BindSingleValue((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
				}
				break;
			}
			while (false);
			return __fnresult;
		}
	}
}
