/*
 * Matches parsed s-expressions against fixed shapes, one layer per method: each method either
 * fails with KStream.theEmptyStream or passes the inner part on to the next method. A compound
 * layer is checked with WfeHelper.wfeFunctorCheckExpression against a SymbolCatalog functor, and
 * the work continues on its cdr, the argument list. Argument-list methods then either require
 * exactly one element or match the head and continue on the tail through flatmap. Chains end
 * either by binding FirstVariable, SecondVariable or RestVariable into the frame and returning
 * that frame, or by comparing an atom with Keywords.FirstAlternative and
 * Keywords.SecondAlternative. Environment and Globals pass through every call unchanged; only the
 * frame grows.
 */
using System;
using Zenletia.Kablok;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq
{
	public partial class StreamClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Entry point for a whole argument list: it succeeds only when the list holds exactly one
		/// element, and that element must itself be a leaf form that binds FirstVariable.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  EvaluateFirstOnly(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals)
		{
			// True only for a non-nil list whose cdr is nil. For example, (x) passes, while ()
			// fails the first test and (x y) fails the second.
			if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				// Only the single element goes on; the list wrapper itself is not matched against
				// anything.
				return MatchFirstLeaf(exp.car, cframe, env, globals);
			}
			else
			{
				// Zero or several arguments give the empty stream, which is how every method here
				// reports "no match".
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Checks that exp is a compound headed by LeafFunctor. It then hands only the leaf's
		/// argument list to BindFirstLeafArgs, so the functor itself is never bound.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  MatchFirstLeaf(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals)
		{
			// The parameter is overwritten with the checker's result, and a null result means the
			// functor did not match. The non-null value is then treated as a Compound to reach its
			// cdr.
			if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression( exp, SymbolCatalog.LeafFunctor )) != null))
			{
				return BindFirstLeafArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Final step of the first-leaf chain. It requires the leaf to carry exactly one argument
		/// and binds that argument to FirstVariable.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  BindFirstLeafArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals)
		{
			// Same one-element rule as EvaluateFirstOnly: a leaf with no argument or with two
			// arguments fails here rather than binding a partial value.
			if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				// The argument Sexp is stored as the binding's value. The frame returned by
				// addBinding replaces cframe, and that extended frame is what the caller receives
				// as the successful result.
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.FirstVariable, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car)));
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Matches a WrapperFunctor form. Its single argument must in turn be a KeywordFunctor
		/// form, checked through MatchWrappedKeywordArgs and MatchKeywordCall.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  MatchWrappedKeyword(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals)
		{
			if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression( exp, SymbolCatalog.WrapperFunctor )) != null))
			{
				return MatchWrappedKeywordArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Requires the wrapper to hold exactly one argument before descending into it. An empty
		/// wrapper or one with extra arguments yields the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  MatchWrappedKeywordArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals)
		{
			if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				return MatchKeywordCall(exp.car, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Checks the keyword functor one layer down. Reaching this method means the wrapper layer
		/// has already matched.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  MatchKeywordCall(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals)
		{
			if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression( exp, SymbolCatalog.KeywordFunctor )) != null))
			{
				return MatchKeywordCallArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// A keyword call must carry exactly one argument, the atom that is then compared against
		/// the two alternatives.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  MatchKeywordCallArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals)
		{
			if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				return MatchKeywordAlternatives(exp.car, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Tries the atom against Keywords.FirstAlternative right away, then combines that outcome
		/// by interleave with a GenericPromise built from selector 23 and the captured arguments.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  MatchKeywordAlternatives(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals)
		{
			// Keeps the frame as it was on entry, so that the promise carries the starting frame
			// and not one produced by the first attempt.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame startFrame = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable firstMatches  = null;
			// MatchFirstKeyword gives back cframe on equality and the empty stream otherwise. For
			// example, an atom equal to FirstAlternative contributes the unchanged frame.
			firstMatches = MatchFirstKeyword(exp, cframe, env, globals);
			// The promise's argument array lists exp, startFrame, env and globals in that order,
			// matching the parameter order of the matcher methods.
			return firstMatches.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 23, new object[]{exp, startFrame, env, globals}));
		}
		/// <summary>
		/// Succeeds with the frame unchanged when exp is equalp to Keywords.SecondAlternative. No
		/// binding is added, so a match here only confirms the keyword.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  MatchSecondKeyword(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals)
		{
			// Uses equalp rather than reference equality, so a separately built atom equal to the
			// keyword still matches.
			if ((exp.equalp(Keywords.SecondAlternative) == false))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return cframe;
		}
		/// <summary>
		/// Mirror of MatchSecondKeyword for Keywords.FirstAlternative. On success the frame passes
		/// through as is.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  MatchFirstKeyword(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals)
		{
			if ((exp.equalp(Keywords.FirstAlternative) == false))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return cframe;
		}
		/// <summary>
		/// Matches a ListFunctor form at the outermost level and hands its elements to
		/// MatchOuterListArgs.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  MatchOuterList(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals)
		{
			if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression( exp, SymbolCatalog.ListFunctor )) != null))
			{
				return MatchOuterListArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Walks the outer list: the head must match as an inner list, and the tail is left to the
		/// function that flatmap applies to each result frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  MatchOuterListArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals)
		{
			// An empty argument list fails outright, so a list form needs at least one element to
			// match here.
			if ((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) == false)
			{
				// The function captures only the tail, env and globals, not a frame. The frame for
				// the tail comes from each result of matching the head, so bindings made by the
				// head carry forward.
				return MatchInnerList(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 22, new object[]{exp.cdr, env, globals}));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// One-element variant for the second leaf. For example, (leaf) passes to MatchSecondLeaf,
		/// while () and (leaf leaf) fail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  MatchSingleSecondLeaf(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals)
		{
			if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				return MatchSecondLeaf(exp.car, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Checks for LeafFunctor, the same functor as the first-leaf chain. Which variable gets
		/// bound depends only on which bind method follows.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  MatchSecondLeaf(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals)
		{
			if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression( exp, SymbolCatalog.LeafFunctor )) != null))
			{
				return BindSecondLeafArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Requires exactly one leaf argument and binds it to SecondVariable.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  BindSecondLeafArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals)
		{
			if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				// The new binding goes into the frame returned by addBinding, and that frame
				// becomes the match result.
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SecondVariable, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car)));
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Matches a ListFunctor form one level inside the outer list. Its elements then go to
		/// MatchInnerListArgs.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  MatchInnerList(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals)
		{
			if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression( exp, SymbolCatalog.ListFunctor )) != null))
			{
				return MatchInnerListArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Walks the inner list the same way as the outer one. The head is expected to be a wrapped
		/// keyword, and the tail goes through the function built with selector 21.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  MatchInnerListArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals)
		{
			if ((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) == false)
			{
				// Each frame produced by matching the head feeds one application of the
				// continuation. A head that does not match produces no frames, so the tail is
				// never examined.
				return MatchInnerWrappedKeyword(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 21, new object[]{exp.cdr, env, globals}));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Single-element gate for the inner first leaf. Empty or longer lists give the empty
		/// stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  MatchSingleFirstLeaf(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals)
		{
			if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				return MatchInnerFirstLeaf(exp.car, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Inner counterpart of MatchFirstLeaf: it checks the LeafFunctor and passes the argument
		/// list on to BindInnerFirstLeafArgs.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  MatchInnerFirstLeaf(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals)
		{
			if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression( exp, SymbolCatalog.LeafFunctor )) != null))
			{
				return BindInnerFirstLeafArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Binds the single leaf argument to FirstVariable, as BindFirstLeafArgs does, but is
		/// reached from the inner-list chain.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  BindInnerFirstLeafArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals)
		{
			if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				// A frame that already holds FirstVariable from an earlier match receives another
				// binding here. How addBinding treats that case decides the outcome.
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.FirstVariable, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car)));
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Inner copy of MatchWrappedKeyword. It checks for WrapperFunctor and then descends
		/// through the inner keyword methods.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  MatchInnerWrappedKeyword(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals)
		{
			if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression( exp, SymbolCatalog.WrapperFunctor )) != null))
			{
				return MatchInnerWrappedKeywordArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Requires exactly one argument inside the inner wrapper before checking for the keyword
		/// functor.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  MatchInnerWrappedKeywordArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals)
		{
			if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				return MatchInnerKeywordCall(exp.car, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Checks for KeywordFunctor on the wrapper's sole argument and passes the keyword call's
		/// argument list on.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  MatchInnerKeywordCall(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals)
		{
			if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression( exp, SymbolCatalog.KeywordFunctor )) != null))
			{
				return MatchInnerKeywordCallArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The keyword call must hold one argument, which is then tested against both alternatives.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  MatchInnerKeywordCallArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals)
		{
			if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				return MatchInnerKeywordAlternatives(exp.car, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Inner counterpart of MatchKeywordAlternatives. It uses selector 20 instead of 23 for the
		/// deferred part.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  MatchInnerKeywordAlternatives(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame startFrame = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable firstMatches  = null;
			firstMatches = MatchInnerFirstKeyword(exp, cframe, env, globals);
			// As in the outer version, the starting frame is captured so that the interleaved
			// promise does not start from the first alternative's result.
			return firstMatches.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 20, new object[]{exp, startFrame, env, globals}));
		}
		/// <summary>
		/// Succeeds with the unchanged frame only when exp is equalp to Keywords.SecondAlternative.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  MatchInnerSecondKeyword(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals)
		{
			if ((exp.equalp(Keywords.SecondAlternative) == false))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return cframe;
		}
		/// <summary>
		/// Succeeds with the unchanged frame only when exp is equalp to Keywords.FirstAlternative.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  MatchInnerFirstKeyword(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals)
		{
			if ((exp.equalp(Keywords.FirstAlternative) == false))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return cframe;
		}
		/// <summary>
		/// Matches a ListFunctor form whose elements are handled by MatchNestedListArgs.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  MatchNestedList(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals)
		{
			if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression( exp, SymbolCatalog.ListFunctor )) != null))
			{
				return MatchNestedListArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Requires a non-empty list. The head must match as a nested inner list, and the tail goes
		/// to the function built with selector 19.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  MatchNestedListArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals)
		{
			if ((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) == false)
			{
				// flatmap carries each frame produced by the head into the tail's match. With no
				// head match, the result is the empty stream.
				return MatchNestedInnerList(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 19, new object[]{exp.cdr, env, globals}));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Walks a list whose head must be a leaf form binding SecondVariable. The tail is then
		/// handled by the function built with selector 18.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  MatchLeadingLeafList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals)
		{
			if ((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) == false)
			{
				// Only exp.cdr travels with the function, so the bindings made for the head reach
				// the tail solely through the frame that flatmap supplies.
				return MatchLeadingLeaf(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 18, new object[]{exp.cdr, env, globals}));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Binds the whole remaining list to RestVariable by delegating to BindRestSegmentFrom with
		/// exp passed for both list arguments.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  BindRestSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals)
		{
			return BindRestSegmentFrom(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// There is no failure branch: any list, including nil, is bound and returned.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  BindRestSegmentFrom(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals)
		{
			// The segment is built from exp and Compound.nil, and the expression both assigns and
			// returns the extended frame.
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.RestVariable, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
		}
		/// <summary>
		/// Checks for LeafFunctor on the head of a leading-leaf list and passes the leaf's
		/// arguments to BindLeadingLeafArgs.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  MatchLeadingLeaf(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals)
		{
			if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression( exp, SymbolCatalog.LeafFunctor )) != null))
			{
				return BindLeadingLeafArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Requires the leaf to hold exactly one argument, binding it to SecondVariable and not
		/// FirstVariable.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  BindLeadingLeafArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals)
		{
			if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				// After this binding, the frame passed on to the tail of the list already holds
				// SecondVariable.
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SecondVariable, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car)));
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Checks for ListFunctor on the head of a nested list and passes its elements on to
		/// MatchNestedInnerListArgs.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  MatchNestedInnerList(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals)
		{
			if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression( exp, SymbolCatalog.ListFunctor )) != null))
			{
				return MatchNestedInnerListArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
	}
}
