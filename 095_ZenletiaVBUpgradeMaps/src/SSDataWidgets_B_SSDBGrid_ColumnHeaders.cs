/*
 * Rewrites a two-argument Dot expression into the expression tree for the grid's column headers.
 * apply binds the argument list under ExpressionSymbol, and RenderColumnHeaders reads its head.
 * ParseHeaderClauses and BindHeaderArguments then check for the Dot functor and exactly two
 * arguments, binding them as X and Y. On a match, the frame is adjoined to the environment and the
 * template is built from the keyword closures found there; otherwise the result is Compound.nil.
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
	public class SSDataWidgets_B_SSDBGrid_ColumnHeaders : ClosureAtom
	{

		public SSDataWidgets_B_SSDBGrid_ColumnHeaders(Environment env) : 
			base(env)
		{
		}

		/// <summary>
		/// Binds the whole argument list to ExpressionSymbol in the captured environment, for
		/// RenderColumnHeaders to look up.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment env = null;
			env = MUtils.mmpat(SymbolCatalog.ExpressionSymbol, args, this.env);
			return RenderColumnHeaders(env, globals);
		}

		public Flowable RenderColumnHeaders(Environment env, Globals globals)
		{
			Sexp exp = env.lookupVariable(SymbolCatalog.ExpressionSymbol).getHead();
			Flowable frame = null;
			PairFrame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ((frame = ParseHeaderClauses(exp, cframe, env, globals)) != KStream.theEmptyStream)
			{
				// Makes X and Y visible to the lookups that follow.
				env = env.adjoin((Frame) frame.getHead());
				Flowable rator__73___3 = env.lookupVariable(SymbolCatalog.DotKeyword);
				Flowable rand__73___6 = env.lookupVariable(SymbolCatalog.ToResult).apply(env.lookupVariable(SymbolCatalog.XSymbol).crossCons(Compound.nil), null, globals);
				Flowable rator__72___8 = env.lookupVariable(SymbolCatalog.DotKeyword);
				Flowable rator__71___10 = env.lookupVariable(SymbolCatalog.ValInArrayKeyword);
				Flowable rator__70___12 = env.lookupVariable(SymbolCatalog.DotKeyword);
				Flowable rator__69___14 = env.lookupVariable(SymbolCatalog.IdKeyword);
				// Builds Dot(ToResult(X), Dot(ValInArray(Dot(Id(z15457), Id(m5490)), z1461),
				// Id(z15491))). Each Id argument list is created on first use and cached in an
				// UpgradeMappings field; z15457 is the same cached instance the active-row style
				// mapping uses.
				return rator__73___3.apply(rand__73___6.crossCons(rator__72___8.apply(rator__71___10.apply(rator__70___12.apply(rator__69___14.apply((UpgradeMappings.z15457 != null)?UpgradeMappings.z15457: UpgradeMappings.z15457=new Compound(UpgradeMappings.z1613, Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.IdKeyword).apply((UpgradeMappings.m5490 != null)?UpgradeMappings.m5490: UpgradeMappings.m5490=new Compound(UpgradeMappings.z15489, Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).crossCons(((Sexp) UpgradeMappings.z1461).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.IdKeyword).apply((UpgradeMappings.z15491 != null)?UpgradeMappings.z15491: UpgradeMappings.z15491=new Compound(UpgradeMappings.z1943, Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals);
			}
			{
				cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				// No match, so the empty compound is returned instead of the empty stream.
				return Compound.nil;
			}
		}

		public Flowable ParseHeaderClauses(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// A non-null result means exp has the Dot functor; its cdr holds the arguments.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.DotModifier)) != null)
			{
				return BindHeaderArguments(((Compound) exp).cdr, cframe, env, globals);
			}
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable BindHeaderArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// For (Dot a b) this binds X=a and Y=b; one or three arguments give the empty stream.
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
	}
}
