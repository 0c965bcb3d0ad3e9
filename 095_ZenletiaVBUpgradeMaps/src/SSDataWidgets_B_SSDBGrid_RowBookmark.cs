/*
 * Rewrites a grid row-bookmark expression. The expression must be a call whose operands are, in
 * order, a dot form with two parts, then a parameter-list form with exactly one element, then any
 * further operands. Matching runs as a chain of flatmapped streams. MapRowList matches the dot
 * form and passes the remaining operands to call with label 1, which runs ProcessRowSequence. That
 * step matches the parameter list and passes the rest to call with label 0, which binds them as a
 * segment. The first resulting frame supplies X and Index to build the replacement, and a failed
 * match yields Compound.nil.
 */
using System;

using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.Maps
{
	[Serializable()]
	public class SSDataWidgets_B_SSDBGrid_RowBookmark:ClosureAtom
	{

		public SSDataWidgets_B_SSDBGrid_RowBookmark(Environment env)
			: base(env)
		{
		}

		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment cenv = null;
			// MUtils.mmpat is given ExpressionSymbol and args, and ResolveBookmarkRows reads
			// ExpressionSymbol back from the environment it returns.
			cenv = MUtils.mmpat(SymbolCatalog.ExpressionSymbol, args, env);
			return ResolveBookmarkRows(cenv, globals);

		}

		public Flowable ResolveBookmarkRows(Environment env, Globals globals)
		{
			// getHead takes the first element of the value bound to ExpressionSymbol as the
			// expression to match.
			Sexp exp = env.lookupVariable(SymbolCatalog.ExpressionSymbol).getHead();

			Flowable e;
			// Setup new environment with given parameters

			Frame cframe = PairFrame.nil;


			// Only the first frame of the match stream is adjoined, and later solutions are
			// ignored. For call(dot(a, b), paramlist(i), c), X = a, Y = b, Index = i and F is a
			// segment of (c).
			if ((e = (MatchRowExpression(exp, cframe, env, globals))) != KStream.theEmptyStream)
			{

				env = env.adjoin((Frame)e.getHead());

				// The result is valInArray applied to two arguments, dot(ToResult(X),
				// id(BookmarkLiteral)) and ForceType(IntegerModifier(), Index). For the example
				// above these are dot(ToResult(a), id(BookmarkLiteral)) and
				// ForceType(IntegerModifier(), i).
				Flowable valInArray = env.lookupVariable(SymbolCatalog.ValInArrayKeyword);
				Flowable dot = env.lookupVariable(SymbolCatalog.DotKeyword);
				Flowable target = env.lookupVariable(SymbolCatalog.ToResult).apply(env.lookupVariable(SymbolCatalog.XSymbol).crossCons((Flowable)Compound.nil), (Flowable)null, globals);
				Flowable id = env.lookupVariable(SymbolCatalog.IdKeyword);
				Compound idArgs;
				// The one-element argument list holding BookmarkLiteral is built on first use and
				// kept in UpgradeMappings.RowBookmarkIdArgs, so later calls reuse the same
				// Compound.
				if (UpgradeMappings.RowBookmarkIdArgs != null)
				{
					idArgs = UpgradeMappings.RowBookmarkIdArgs;
				}
				else
				{
					idArgs = new Compound((Sexp)UpgradeMappings.BookmarkLiteral, (Compound)Compound.nil);
					UpgradeMappings.RowBookmarkIdArgs = idArgs;
				}

				//And the continuation
				return valInArray.apply(dot.apply(target.crossCons(id.apply(idArgs, (Flowable)null, globals).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons(env.lookupVariable(SymbolCatalog.ForceType).apply(env.lookupVariable(SymbolCatalog.IntegerModifier).apply((Compound)Compound.nil, (Flowable)null, globals).crossCons(env.lookupVariable(SymbolCatalog.IndexSymbol).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons((Flowable)Compound.nil)), (Flowable)null, globals);
			}
			else
			{
				// A non-matching expression returns Compound.nil here, not the empty stream that
				// the matching helpers return.
				return Compound.nil;
			}

		}


		public Flowable MatchRowExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolCatalog.CallModifier)) != null)
			{
				return MapRowList(((Compound)exp).cdr, cframe, env, globals);
			}

			return KStream.theEmptyStream;
		}

		public Flowable MapRowList(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// A call with no operands fails here. Otherwise the dot form must match the first
			// operand, and each resulting frame continues through call label 1 with the remaining
			// operands.
			if (exp == Compound.nil)
				return KStream.theEmptyStream;
			else
				return MatchRowHeader(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 1, new Object[] { exp.cdr, env, globals }));
		}

		public Flowable ProcessRowSequence(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// This step needs at least one operand left, so a call that holds only the dot form
			// never matches.
			if (exp == Compound.nil)
				return KStream.theEmptyStream;
			else
				return MatchSingleRow(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 0, new Object[] { exp.cdr, env, globals }));
		}

		/// <summary>
		/// This is the last step of the chain. It binds F to a segment of whatever operands remain
		/// after the parameter list, which may be none.
		/// </summary>
		public Flowable BindRowSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return AddSegmentBinding(exp, exp, cframe, env, globals);
		}

		public Flowable AddSegmentBinding(Compound exp, Compound seg, Frame cframe, Environment env, Globals globals)
		{
			return cframe.addBinding(new Binding(SymbolCatalog.FSymbol, (Flowable)new SegmentAtom(exp, (Compound)Compound.nil)));
		}

		public Flowable MatchSingleRow(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolCatalog.ParamListModifier)) != null)
			{
				return BindSingleRow(((Compound)exp).cdr, cframe, env, globals);
			}

			return KStream.theEmptyStream;
		}

		public Flowable BindSingleRow(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Exactly one parameter is accepted. An empty list, or one with a second element,
			// gives the empty stream.
			if ((exp) == Compound.nil || !((exp).cdr == Compound.nil))
			{

				return KStream.theEmptyStream;

			}

			return cframe.addBinding(new Binding(SymbolCatalog.IndexSymbol, (Flowable)exp.car));
		}

		public Flowable MatchRowHeader(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolCatalog.DotModifier)) != null)
			{
				return BindRowPair(((Compound)exp).cdr, cframe, env, globals);
			}

			return KStream.theEmptyStream;
		}

		public Flowable BindRowPair(Compound exp, Frame cframe, Environment env, Globals globals)
		{

			// The dot form must have exactly two operands, and they bind X and Y in that order.
			if (exp.Length() == 2)
			{

				cframe = cframe.addBinding(new Binding(SymbolCatalog.XSymbol, (Flowable)exp.car));
				exp = exp.cdr;
				return cframe.addBinding(new Binding(SymbolCatalog.YSymbol, (Flowable)exp.car));

			}

			return KStream.theEmptyStream;


		}

		/// <summary>
		/// Resumes the chain from a flatmap. arg is the frame produced by the previous step, and
		/// state holds the remaining operands, environment and globals given when the
		/// GenericInternalFunction was created. Any label other than 0 or 1 returns null.
		/// </summary>
		public override Flowable call(int label, Object[] state, Sexp arg)
		{
			Flowable result = null;
			switch (label)
			{
				case 1:
					result = ProcessRowSequence((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 0:
					result = BindRowSegment((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
			}
			return result;
		}

	}
}
