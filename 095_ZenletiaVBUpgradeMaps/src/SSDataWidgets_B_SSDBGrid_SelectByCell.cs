/*
 * Rewrites a matched expression into a member access or an assignment. apply binds its arguments
 * to ExpressionSymbol, and EvaluateMatchedCells tries two shapes on the head of that value. A
 * two-operand DotModifier form becomes a DotKeyword call on X and a cached CellIdAtom identifier.
 * An AndAssignModifier form holding such a form plus one value Z becomes an AssignKeyword call
 * through BuildSelectionResult. Every matcher returns a frame of bindings or
 * KStream.theEmptyStream, and a matched frame is adjoined before X, Y or Z are read.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

using Zenletia.VBUpgrade.Maps;
using Zenletia.Kablok.Runtime.matcher;
using System;

namespace Zenletia.VBUpgrade.Maps
{
	/// <summary>
	/// A ClosureAtom whose entry is apply. It also overrides call so that flatmap can resume the
	/// argument-list match.
	/// </summary>
	[System.Serializable]
	public class SSDataWidgets_B_SSDBGrid_SelectByCell:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		public SSDataWidgets_B_SSDBGrid_SelectByCell(Zenletia.Kablok.Runtime.evaluator.environments.Environment env):base(env)
		{
		}
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Environment newEnvironment = null;
			// The environment returned here must bind ExpressionSymbol, because
			// EvaluateMatchedCells looks it up first thing.
			newEnvironment = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(SymbolCatalog.ExpressionSymbol , args , env );
			return EvaluateMatchedCells(newEnvironment , globals );
		}
		/// <summary>
		/// The DotModifier shape is tested first. An AndAssignModifier expression fails that test
		/// because its functor differs, and is then tried as an assignment. Any other shape returns
		/// Compound.nil rather than throwing.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateMatchedCells(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp lv_exp1 = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable s_exp1 = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame new_frame1 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Only the head of the looked-up value is matched, so a binding with several values
			// contributes just its first.
			lv_exp1 = env.lookupVariable(SymbolCatalog.ExpressionSymbol).getHead();

			// A successful match yields a frame with X and Y bound to the two operands of the
			// DotModifier form.
			if(((s_exp1 = MatchBindingExpression(lv_exp1, new_frame1, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{
				env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(s_exp1.getHead())));
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable f = env.lookupVariable(SymbolCatalog.DotKeyword);
				// g is ToResult applied to the one-element list (X).
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable g = env.lookupVariable(SymbolCatalog.ToResult).apply(env.lookupVariable(SymbolCatalog.XSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable h = env.lookupVariable(SymbolCatalog.IdKeyword);
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound u;
				// The list (CellIdAtom) is cached in UpgradeMappings.CellIdArgs on first use.
				// BuildSelectionResult reuses the same cache.
				if((UpgradeMappings.CellIdArgs != null))u = UpgradeMappings.CellIdArgs  ; else {u = UpgradeMappings.CellIdArgs  = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)UpgradeMappings.CellIdAtom  , (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil  )  ;}
				// Two crossCons calls build the list (g, h(CellIdAtom)), which is passed to the
				// DotKeyword function. For example, (DotModifier a b) gives Dot applied to
				// (ToResult(a), Id(CellIdAtom)).
				return f.apply(g.crossCons(h.apply(u, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
			}
			else if(((s_exp1 = MatchCallExpression(lv_exp1, new_frame1, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{
				// The frame from MatchCallExpression holds X, Y and Z, and BuildSelectionResult
				// needs all three in env.
				env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(s_exp1.getHead())));
				return BuildSelectionResult(env, globals);
			}
			else
			{
				// No shape matched, so the expression maps to the empty list Compound.nil.
				s_exp1 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			}
		}
		/// <summary>
		/// Returns AssignKeyword applied to (target, value). The value comes from
		/// ResolveSelectionValue and is defined under ValueSymbol first, with forceAllSolutions
		/// called on the result, because the last line reads ValueSymbol back from env. The target
		/// is built the same way as the DotModifier branch of EvaluateMatchedCells.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildSelectionResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(SymbolCatalog.ValueSymbol, ResolveSelectionValue(env, globals)))).forceAllSolutions();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable assign = env.lookupVariable(SymbolCatalog.AssignKeyword);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable f = env.lookupVariable(SymbolCatalog.DotKeyword);
			// X is converted by ToResult exactly as in the plain member-access rewrite, so both
			// rewrites address the same target shape.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable g = env.lookupVariable(SymbolCatalog.ToResult).apply(env.lookupVariable(SymbolCatalog.XSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable h = env.lookupVariable(SymbolCatalog.IdKeyword);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound u;
			if((UpgradeMappings.CellIdArgs != null))u = UpgradeMappings.CellIdArgs  ; else {u = UpgradeMappings.CellIdArgs  = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)UpgradeMappings.CellIdAtom  , (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil  )  ;}
			// target is the DotKeyword call on (ToResult(X), Id(CellIdAtom)).
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable target = f.apply(g.crossCons(h.apply(u, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
			// For example, (AndAssignModifier (DotModifier a b) TRUE) gives Assign applied to
			// (Dot(ToResult(a), Id(CellIdAtom)), Id(TrueIdAtom)).
			return assign.apply(target.crossCons(env.lookupVariable(SymbolCatalog.ValueSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
		}
		/// <summary>
		/// Chooses the assigned value from the head of Z's binding, testing TRUE, then FALSE, then
		/// a catch-all. The adjoins below replace only the local env parameter, so bindings they
		/// add are not visible to BuildSelectionResult.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveSelectionValue(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp lv_exp_byrow = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable s_exp_byrow = null;
			// Z holds the single value operand bound by MatchSingleArgument during the assignment
			// match.
			lv_exp_byrow = env.lookupVariable(SymbolCatalog.ZSymbol).getHead();

			// Each branch starts its matcher from PairFrame.nil, so the literal tests add no
			// bindings on success.
			if(((s_exp_byrow = MatchTrueLiteral(lv_exp_byrow, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{
				env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(s_exp_byrow.getHead())));
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable f = env.lookupVariable(SymbolCatalog.IdKeyword);
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound u;
				// (TrueIdAtom) is built once and kept in UpgradeMappings.TrueIdArgs for reuse.
				if((UpgradeMappings.TrueIdArgs != null))u = UpgradeMappings.TrueIdArgs  ; else {u = UpgradeMappings.TrueIdArgs  = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)UpgradeMappings.TrueIdAtom  , (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil  )  ;}
				return f.apply(u, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
			}
			else if(((s_exp_byrow = MatchFalseLiteral(lv_exp_byrow, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{
				// FALSE is handled like TRUE, except that IdKeyword receives the cached list
				// (FalseIdAtom).
				env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(s_exp_byrow.getHead())));
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable f = env.lookupVariable(SymbolCatalog.IdKeyword);
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound u1;
				if((UpgradeMappings.FalseIdArgs != null))u1 = UpgradeMappings.FalseIdArgs  ; else {u1 = UpgradeMappings.FalseIdArgs  = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)UpgradeMappings.FalseIdAtom  , (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil  )  ;}
				return f.apply(u1, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
			}
			else if(((s_exp_byrow = BindExpressionValue(lv_exp_byrow, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{
				// For any other Z, ToResult is applied to the one-element list (Z).
				env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(s_exp_byrow.getHead())));
				return env.lookupVariable(SymbolCatalog.ToResult).apply(env.lookupVariable(SymbolCatalog.ZSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
			}
			else
			{
				// Reached only if BindExpressionValue returns theEmptyStream. The exception
				// carries UpgradeMappings.OutOfLanguageMessage.
				throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)UpgradeMappings.OutOfLanguageMessage );
			}
		}
		/// <summary>
		/// Accepts any expression without testing it. It binds OtherSymbol to expr in cframe and
		/// returns that frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindExpressionValue(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.OtherSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(expr)));
			return cframe;
		}
		/// <summary>
		/// Returns cframe unchanged when expr is equalp to Globals.FALSE, and theEmptyStream
		/// otherwise.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFalseLiteral(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(!expr.equalp(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return cframe;
		}
		/// <summary>
		/// Returns cframe unchanged when expr is equalp to Globals.TRUE, and theEmptyStream
		/// otherwise.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTrueLiteral(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(!expr.equalp(Zenletia.Kablok.Runtime.evaluator.Globals.TRUE))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return cframe;
		}
		/// <summary>
		/// Matches an AndAssignModifier form. If the functor matches, the non-null result is
		/// treated as a Compound, and its cdr, the operand list, goes to MatchArgumentList.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCallExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// wfeFunctorCheckExpression returns null when the functor differs, which selects the
			// theEmptyStream branch.
			if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AndAssignModifier  )) != null)
			{
				return MatchArgumentList(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Matches the operand list as a DotModifier form followed by exactly one more element. An
		/// empty operand list fails at once.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchArgumentList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				// f holds the frames produced by matching the first operand, each carrying X and
				// Y.
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable f = MatchNamedPairExpression(exp.car, cframe, env, globals);
				// The remaining operands, env and globals are packed so that the continuation can
				// finish the match for each frame in f.
				object[] state = new object[]{exp.cdr, env, globals};
				// flatmap runs continuation label 0 on each frame from f, and call routes that
				// label to MatchSingleArgument. For example, ((DotModifier a b) c) yields X=a and
				// Y=b, then Z=c. With ((DotModifier a b) c d), the rest (c d) fails and the result
				// is empty.
				return f.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, state));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Extends cframe, here the frame already carrying X and Y, with ZSymbol bound to the only
		/// element of exp.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Passes only for exactly one remaining element. An empty rest or two or more elements
			// give theEmptyStream.
			if(!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.ZSymbol  , (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car)));
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Applies the same DotModifier test as MatchBindingExpression, here to the first operand
		/// of an assignment. The operands go to BindNamedPair.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNamedPairExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.DotModifier  )) != null)
			{
				return BindNamedPair(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Takes the operands of a DotModifier form and binds them in order into cframe.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindNamedPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Exactly two operands are required: X gets the first and Y the second. Any other
			// count returns theEmptyStream.
			if(exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.XSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car)));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.YSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car)));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Matches a top-level DotModifier form and hands its operand list to BindPairList.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBindingExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// A null result from the functor check means the expression is not a DotModifier form.
			if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.DotModifier  )) != null)
			{
				return BindPairList(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Binds the two operands of a DotModifier form into cframe.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPairList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Requires a length of exactly two. X is bound to the first element and Y to the
			// second, and any other length yields theEmptyStream.
			if(exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.XSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car)));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.YSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car)));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The continuation entry used by GenericInternalFunction. state holds {rest, env,
		/// globals}, and arg is a frame from the first operand's match. Any label other than 0
		/// returns null.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			switch(label)
			{
				// Label 0 resumes MatchArgumentList by matching the single remaining operand into
				// the frame passed as arg.
				case 0 :
				result = MatchSingleArgument((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				break;
			}
			return result;
		}
	}
}
