/*
 * Matches s-expression patterns by returning a stream of frames: a Frame returned directly is one
 * successful match carrying the bindings so far, and KStream.theEmptyStream means no match.
 * BindingFormMatcher2 splits one pattern into small methods joined in two ways: interleave merges
 * two alternatives tried on the same expression and frame, and flatmap feeds each frame produced
 * for a list element into the matcher for the elements after it. Each continuation is a
 * GenericPromise or GenericInternalFunction carrying an integer label and a state array, and call
 * turns that label back into a method. Traced from MatchWfeExpression, the accepted shape is a
 * list of an equality or inequality keyword, a funcall form whose id argument is one of two
 * directory literals and whose one further argument is bound to RuleSymbols.DirRef, and a last
 * element equal to FileRuleLiterals.EmptyString. ArgumentListMatcher2 checks a one-argument id
 * form and passes that argument to MatchBoth.
 */
using System;
namespace Zenletia.VBUpgrade.Closures15
{
	public partial class ClosureMatchers: Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		public partial class BindingFormMatcher2: Zenletia.Kablok.Runtime.matcher.SchMatcherFunc
		{
			/// <summary>
			/// Accepts only a list of exactly one element: for (x) it tries x against both
			/// directory literals, while the empty list or a list of two or more elements fails
			/// with the empty stream.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleCompound(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				// The negated OR rejects nil first, so exp.cdr is never read on the empty list.
				if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
				{
					return InterleaveSexpMatch(exp.car, cframe, env, globals);
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveSexpMatch(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				// Keeps the incoming frame for the second alternative, so both alternatives start
				// from the same bindings.
				Zenletia.Kablok.Runtime.evaluator.environments.Frame _cframe1_37671 = cframe;
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable _stream =null;
				_stream = MatchSecondLiteral(exp, cframe, env, globals);
				// Label 7 makes call run MatchFirstLiteral on the same expression and saved frame,
				// so the merged stream holds a frame if exp equals either
				// FileRuleLiterals.DirLabel or FileRuleLiterals.VbDirName, and is empty if it
				// equals neither.
				return _stream.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 7, new Object[]{exp,_cframe1_37671,env,globals}));
			}
			/// <summary>
			/// Reached through label 7; succeeds with the frame unchanged, adding no binding, only
			/// when exp is equalp to FileRuleLiterals.VbDirName.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstLiteral(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				if (!exp.equalp(FileRuleLiterals.VbDirName))
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				return cframe;
			}
			/// <summary>
			/// First alternative of InterleaveSexpMatch; like MatchFirstLiteral it adds no binding
			/// and only passes the frame through on an equalp match.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSecondLiteral(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				if (!exp.equalp(FileRuleLiterals.DirLabel))
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				return cframe;
			}
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveOptionalMatch(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				Zenletia.Kablok.Runtime.evaluator.environments.Frame _cframe1_37685 = cframe;
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable _stream =null;
				// Tries RuleSymbols.EqualKeyword first; label 6 routes the second alternative to
				// MatchTypedSymbolA, which tests RuleSymbols.NotEqualKeyword on the same
				// expression and saved frame.
				_stream = MatchTypedSymbolB(exp, cframe, env, globals);
				return _stream.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 6, new Object[]{exp,_cframe1_37685,env,globals}));
			}
			/// <summary>
			/// Accepts RuleSymbols.NotEqualKeyword either bare or as a typed expression whose inner
			/// expression is that keyword.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTypedSymbolA(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				// The && makes getExpression run only after typedExpressionp has returned true, so
				// untyped expressions are never unwrapped.
				if (!((exp.equalp(RuleSymbols.NotEqualKeyword)) || ((exp.typedExpressionp()) && (exp.getExpression().equalp(RuleSymbols.NotEqualKeyword)))))
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				return cframe;
			}
			/// <summary>
			/// Same test as MatchTypedSymbolA but for RuleSymbols.EqualKeyword, bare or wrapped in
			/// a typed expression.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTypedSymbolB(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				if (!((exp.equalp(RuleSymbols.EqualKeyword)) || ((exp.typedExpressionp()) && (exp.getExpression().equalp(RuleSymbols.EqualKeyword)))))
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				return cframe;
			}
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchWfeExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				// wfeCheckExpression returns the checked expression or null; the result replaces
				// exp, and only a non-null result is cast to Compound and matched element by
				// element from its head.
				if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp)) != null)
				{
					return MatchListHead((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp, cframe, env, globals);
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
			/// <summary>
			/// Walks the top-level list: its head must be the equality or inequality keyword, and
			/// the rest is handled per resulting frame.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchListHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
				{
					// flatmap with label 5 hands every frame produced for the head to call as arg,
					// which then runs MatchListRest on exp.cdr with that frame, so bindings flow
					// from one element to the next.
					return InterleaveHeadMatch(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 5, new Object[]{exp.cdr,env,globals}));
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
			/// <summary>
			/// The second element must be a funcall form; for each frame it yields, label 4 checks
			/// what follows it with MatchEmptyOrFinal. An empty rest fails here, so a list holding
			/// only the keyword never matches.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchListRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
				{
					return MatchFunctorCdr(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 4, new Object[]{exp.cdr,env,globals}));
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEmptyOrFinal(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				// Succeeds only when exp is exactly one element equalp to
				// FileRuleLiterals.EmptyString, written as the negation of three failure tests.
				// Example: () fails on the first test, a two-element rest fails on the second, and
				// a single other element fails on the third; the order keeps exp.cdr and exp.car
				// from being read on nil.
				if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (!(exp.car.equalp(FileRuleLiterals.EmptyString)))))
				{
					return cframe;
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorCdr(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				// Checks for a form headed by RuleSymbols.FuncallKeyword; on success exp is
				// replaced by the checked form, and its cdr, the arguments after the functor, goes
				// to MatchCdrAfterFunctor.
				if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,RuleSymbols.FuncallKeyword)) != null)
				{
					return MatchCdrAfterFunctor(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
			/// <summary>
			/// The funcall's first argument must be an id form; each frame it yields goes through
			/// label 3 to MatchSingleElement, which requires exactly one further argument.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCdrAfterFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
				{
					// Example: arguments (idForm) with nothing after fail, because
					// MatchSingleElement rejects the empty rest; arguments (idForm x) go on to try
					// x.
					return MatchFunctorArgs(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, new Object[]{exp.cdr,env,globals}));
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
			/// <summary>
			/// Requires exactly one element and hands it to InterleaveFirstMatch; nil or longer
			/// lists fail.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleElement(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
				{
					return InterleaveFirstMatch(exp.car, cframe, env, globals);
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveFirstMatch(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				Zenletia.Kablok.Runtime.evaluator.environments.Frame _cframe1_37714 = cframe;
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable _stream =null;
				// Tries a paren form first; label 2 then binds the whole expression through
				// BindFirstSexp. Since that second alternative accepts anything, a one-argument
				// paren form (Paren x) yields two frames, one with DirRef bound to x and one with
				// DirRef bound to the whole form, while any other expression yields only the
				// second.
				_stream = MatchFunctorCdrAlt(exp, cframe, env, globals);
				return _stream.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 2, new Object[]{exp,_cframe1_37714,env,globals}));
			}
			/// <summary>
			/// Always succeeds: DirRef is bound to the whole expression with no test, and the frame
			/// returned is the one addBinding gives back.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstSexp(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.DirRef, exp));
				return cframe;
			}
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorCdrAlt(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				// Checks for a form headed by RuleSymbols.ParenKeyword; its arguments after the
				// functor go to BindSingleArgument.
				if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,RuleSymbols.ParenKeyword)) != null)
				{
					return BindSingleArgument(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				// Exactly one argument is required; a paren form with none or with two or more
				// fails, leaving only the BindFirstSexp alternative.
				if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
				{
					// Binds DirRef to the single argument itself, not to the list holding it.
					cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.DirRef, exp.car));
					return cframe;
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorArgs(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				// Checks for a form headed by RuleSymbols.IdKeyword and passes its arguments to
				// MatchSingleArgument.
				if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,RuleSymbols.IdKeyword)) != null)
				{
					return MatchSingleArgument(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				// Exactly one argument is allowed; it is then tested against the two directory
				// literals.
				if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
				{
					return InterleaveArgument(exp.car, cframe, env, globals);
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveArgument(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				Zenletia.Kablok.Runtime.evaluator.environments.Frame _cframe1_37742 = cframe;
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable _stream =null;
				// Same literal pair as InterleaveSexpMatch but through separate methods:
				// FileRuleLiterals.DirLabel first, then label 1 runs MatchFinalLiteral for
				// FileRuleLiterals.VbDirName.
				_stream = MatchAltLiteral(exp, cframe, env, globals);
				return _stream.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 1, new Object[]{exp,_cframe1_37742,env,globals}));
			}
			/// <summary>
			/// Reached through label 1; adds no binding and passes the frame through only on an
			/// equalp match.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFinalLiteral(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				if (!exp.equalp(FileRuleLiterals.VbDirName))
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				return cframe;
			}
			/// <summary>
			/// First alternative of InterleaveArgument; passes the frame through unchanged when exp
			/// is equalp to FileRuleLiterals.DirLabel.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAltLiteral(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				if (!exp.equalp(FileRuleLiterals.DirLabel))
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				return cframe;
			}
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveHeadMatch(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				Zenletia.Kablok.Runtime.evaluator.environments.Frame _cframe1_37687 = cframe;
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable _stream =null;
				// This is the pair used for the head of the top-level list:
				// RuleSymbols.EqualKeyword first, then label 0 runs MatchTypedSymbolC for
				// RuleSymbols.NotEqualKeyword.
				_stream = MatchTypedSymbolD(exp, cframe, env, globals);
				return _stream.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 0, new Object[]{exp,_cframe1_37687,env,globals}));
			}
			/// <summary>
			/// Reached through label 0; same body as MatchTypedSymbolA, bare keyword or typed
			/// expression wrapping it.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTypedSymbolC(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				if (!((exp.equalp(RuleSymbols.NotEqualKeyword)) || ((exp.typedExpressionp()) && (exp.getExpression().equalp(RuleSymbols.NotEqualKeyword)))))
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				return cframe;
			}
			/// <summary>
			/// First alternative of InterleaveHeadMatch; same body as MatchTypedSymbolB.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTypedSymbolD(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				if (!((exp.equalp(RuleSymbols.EqualKeyword)) || ((exp.typedExpressionp()) && (exp.getExpression().equalp(RuleSymbols.EqualKeyword)))))
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				return cframe;
			}
			/// <summary>
			/// Resolves every label built in this class. Interleave promises (labels 0, 1, 2, 6, 7
			/// here) carry {exp, frame, env, globals} and read the frame from state[1]; flatmap
			/// functions (labels 3, 4, 5) carry {rest of list, env, globals} and read the frame
			/// from arg, which is a frame from the previous step. Labels 8 and 11 read all four
			/// from state, while 9 and 10 take the frame from arg.
			/// </summary>
			public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, Object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable retval = null;
				// Any label changed at a construction site must change here too, or the
				// continuation runs the wrong method; a label outside 0 to 11 leaves retval null.
				switch (label)
				{
					case 11: 
						retval = DispatchExpression((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
						break;
					case 10: 
						retval = MatchDefineKeyword((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
						break;
					case 9: 
						retval = EvaluateSingleBinding((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
						break;
					case 8: 
						retval = BindFlowable((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
						break;
					case 7: 
						retval = MatchFirstLiteral((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
						break;
					case 6: 
						retval = MatchTypedSymbolA((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
						break;
					case 5: 
						retval = MatchListRest((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
						break;
					case 4: 
						retval = MatchEmptyOrFinal((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
						break;
					case 3: 
						retval = MatchSingleElement((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
						break;
					case 2: 
						retval = BindFirstSexp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
						break;
					case 1: 
						retval = MatchFinalLiteral((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
						break;
					case 0: 
						retval = MatchTypedSymbolC((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
						break;
				}
				return retval;
			}
			public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				// Entry point for the matcher; all four arguments pass unchanged to
				// InterleaveWithPromise.
				return InterleaveWithPromise(exp, cframe, env, globals);
			}
		}
		[Serializable()]
		public partial class ArgumentListMatcher2: Zenletia.Kablok.Runtime.matcher.SchMatcherFunc
		{
			/// <summary>
			/// Set by the constructor; the methods below declare their own env parameter, which
			/// shadows this field, so they use the env the caller passes.
			/// </summary>
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env = null;
			public ArgumentListMatcher2(Zenletia.Kablok.Runtime.evaluator.environments.Environment e)
			{
				this.env = e;
			}
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorList(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				// Checks for a form headed by RuleSymbols.IdKeyword; its arguments after the
				// functor go to MatchArgumentList.
				if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,RuleSymbols.IdKeyword)) != null)
				{
					return MatchArgumentList(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchArgumentList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				// Requires exactly one argument and passes it to MatchBoth; an id form with no
				// arguments or with two or more fails with the empty stream.
				if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
				{
					return MatchBoth(exp.car, cframe, env, globals);
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
		}
	}
}
