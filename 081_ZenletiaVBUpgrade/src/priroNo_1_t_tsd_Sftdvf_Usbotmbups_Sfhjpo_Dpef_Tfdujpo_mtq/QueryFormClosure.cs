/*
 * Matches each element of a list against a small set of functor patterns inside the Kablok
 * evaluator, and folds the results into two environment variables: the one bound to ResultSymbol
 * and the one bound to PerformPostColonUpgradeAnalysisCurrentObjectCodeSymbol. One class plays six
 * roles, chosen by closureid. Ids 4, 2 and 0 take a list, define ResultSymbol, and apply the
 * MapSegmentSymbol function with a new closure of id 5, 3 or 1. That inner closure takes one
 * element and runs a chain of matchers, each returning a Frame on success or
 * KStream.theEmptyStream on failure; lazy continuations come back through call by label. The three
 * chains differ only in the trailing operands the MethodSymbol pattern demands.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sfhjpo_Dpef_Tfdujpo_mtq
{
	/// <summary>
	/// A ClosureAtom whose behaviour is fixed at construction by closureid. Its working state lives
	/// in the captured environment, not in fields. Methods group into chains: SolveAlternatives,
	/// the First to Fifth matchers and SolveGoalTail serve id 5; the Sixth to Eleventh and Tenth
	/// names serve id 3; the Beta names serve id 1. Matchers thread a Frame called cframe and add
	/// one Binding per matched variable. They signal failure by returning KStream.theEmptyStream,
	/// which callers detect by reference comparison.
	/// </summary>
	[Serializable]
	public class QueryFormClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Accepts the argument list of a closure with id 4 only when it holds exactly one item,
		/// and binds that item to ClassElementsResultsSymbol. The returned Frame doubles as the
		/// success value: apply adjoins it to the captured environment before calling
		/// CollectSingleResults. For args (xs) the frame is {ClassElementsResultsSymbol = xs}. For
		/// () or (xs ys) the empty stream comes back, and apply falls through to its handling of
		/// exp.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Starting from the empty PairFrame means the returned frame carries this one binding
			// and nothing inherited from a caller.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

			// The negated test is true only when exp is non-nil and its cdr is nil, that is, a
			// one-item list. The same test guards the other five argument binders and the one-item
			// tail checks further down.
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.ClassElementsResultsSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				return cframe;
			}
			// Failure is reported with this exact object, because apply and the dispatchers
			// compare against it by reference.
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Outer step for closure id 4. ResultSymbol is first defined in the current environment as
		/// the SegmentSymbol function applied to no arguments, and the define call's result is
		/// forced with forceAllSolutions. The definition has to exist before the mapping runs,
		/// because each per-element closure changes ResultSymbol with setVariable instead of
		/// defining its own copy.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CollectSingleResults(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(UpgradeSymbols.ResultSymbol, env.lookupVariable(UpgradeSymbols.SegmentSymbol).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals))).forceAllSolutions();
			// Applies the MapSegmentSymbol function to the two-item list (inner closure, value of
			// ClassElementsResultsSymbol). The inner closure is built with id 5 and with this same
			// env. When it later adjoins an ElementSymbol frame and calls setVariable on
			// ResultSymbol, the lookup climbs back to the definition made just above. Forcing all
			// solutions drives the mapping for its side effects, and its own value is discarded.
			env.lookupVariable(UpgradeSymbols.MapSegmentSymbol).apply(new QueryFormClosure(5, env, globals).crossCons(env.lookupVariable(UpgradeSymbols.ClassElementsResultsSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).forceAllSolutions();
			// ResultSymbol changes only in the MethodSymbol branch of the per-element step. If no
			// element reached that branch, this is still the initial SegmentSymbol value defined
			// above.
			return env.lookupVariable(UpgradeSymbols.ResultSymbol);
		}
		/// <summary>
		/// Per-element binder for closure id 5. A one-item argument list binds its item to
		/// ElementSymbol; any other shape yields the empty stream, and apply then falls back on
		/// exp.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindHeadOperand(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.ElementSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				return cframe;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Entry for closure id 5 once ElementSymbol is bound. It only delegates, so changes to the
		/// dispatch belong in SolveAlternatives.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateHead(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return SolveAlternatives(env, globals);
		}
		/// <summary>
		/// Classifies one element and updates shared state by the first pattern that matches. The
		/// order is MethodSymbol, UpgradeTodoSymbol, BlankLineSymbol, BlockCommentSymbol, then
		/// LineCommentSymbol. Each matcher gets the same head value and a fresh empty frame, and no
		/// later matcher is called once one returns a non-empty result. A MethodSymbol match
		/// extends ResultSymbol; the four other patterns append the element to the current object
		/// code. An element matching none resets that code through FinishAlternatives.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SolveAlternatives(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The pattern tests see getHead() of the value bound to ElementSymbol, not the value
			// itself.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp _l = env.lookupVariable(UpgradeSymbols.ElementSymbol).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

			// The MethodSymbol test comes first. Its matcher can yield several solution frames
			// through interleave, but only the head of res is used below.
			if ((res = MatchFifthFunctor(_l, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				// The adjoined frame may hold AttributeListSymbol, AttrListSymbol and RestSymbol
				// from the match. This branch reads only ResultSymbol and ElementSymbol, so for it
				// only the fact of a match matters.
				env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) res.getHead()));
				// ResultSymbol becomes the CreateNewResultStructureSymbol function applied to
				// (current result, element). setVariable changes the binding found up the
				// environment chain, which for closures built by CollectSingleResults is the one
				// defined there. The value of setVariable is returned as this element's solution.
				return env.setVariable(UpgradeSymbols.ResultSymbol, env.lookupVariable(UpgradeSymbols.CreateNewResultStructureSymbol).apply(env.lookupVariable(UpgradeSymbols.ResultSymbol).crossCons(env.lookupVariable(UpgradeSymbols.ElementSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals));
			}
			else if ((res = MatchFourthFunctor(_l, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) res.getHead()));
				// For an UpgradeTodoSymbol match the current object code grows by one item.
				// crossAppend joins its present value with the one-item list (element), and the
				// SegmentSymbol function is applied to the joined list. With code (a b) and
				// element c, the new value is the SegmentSymbol function of (a b c). ResultSymbol
				// is left untouched.
				return env.setVariable(UpgradeSymbols.PerformPostColonUpgradeAnalysisCurrentObjectCodeSymbol, env.lookupVariable(UpgradeSymbols.SegmentSymbol).apply(env.lookupVariable(UpgradeSymbols.PerformPostColonUpgradeAnalysisCurrentObjectCodeSymbol).crossAppend(env.lookupVariable(UpgradeSymbols.ElementSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals));
			}
			else if ((res = MatchThirdFunctor(_l, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) res.getHead()));
				// Same append as the previous branch, reached for a BlankLineSymbol element.
				return env.setVariable(UpgradeSymbols.PerformPostColonUpgradeAnalysisCurrentObjectCodeSymbol, env.lookupVariable(UpgradeSymbols.SegmentSymbol).apply(env.lookupVariable(UpgradeSymbols.PerformPostColonUpgradeAnalysisCurrentObjectCodeSymbol).crossAppend(env.lookupVariable(UpgradeSymbols.ElementSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals));
			}
			else if ((res = MatchSecondFunctor(_l, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) res.getHead()));
				// Same append, reached for a BlockCommentSymbol element.
				return env.setVariable(UpgradeSymbols.PerformPostColonUpgradeAnalysisCurrentObjectCodeSymbol, env.lookupVariable(UpgradeSymbols.SegmentSymbol).apply(env.lookupVariable(UpgradeSymbols.PerformPostColonUpgradeAnalysisCurrentObjectCodeSymbol).crossAppend(env.lookupVariable(UpgradeSymbols.ElementSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals));
			}
			else if ((res = MatchFirstFunctor(_l, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) res.getHead()));
				// Same append, reached for a LineCommentSymbol element, the last pattern tried.
				return env.setVariable(UpgradeSymbols.PerformPostColonUpgradeAnalysisCurrentObjectCodeSymbol, env.lookupVariable(UpgradeSymbols.SegmentSymbol).apply(env.lookupVariable(UpgradeSymbols.PerformPostColonUpgradeAnalysisCurrentObjectCodeSymbol).crossAppend(env.lookupVariable(UpgradeSymbols.ElementSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals));
			}
			else
			{
				// No pattern matched. Bindings from the failed matchers were never adjoined, and
				// FinishAlternatives runs on an environment extended only by the head of an empty
				// frame.
				cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) cframe.getHead()));
				return FinishAlternatives(env, globals);
			}
		}
		/// <summary>
		/// Resets the current object code to the SegmentSymbol function applied to no arguments,
		/// and forces that setVariable call here because its result is dropped. It returns
		/// Compound.nil rather than the set value, so an unmatched element yields nil where the
		/// matching branches yield their setVariable result. Example: with code (a b), an element
		/// that fits none of the five patterns leaves the code as the no-argument SegmentSymbol
		/// value.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FinishAlternatives(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			env.setVariable(UpgradeSymbols.PerformPostColonUpgradeAnalysisCurrentObjectCodeSymbol, env.lookupVariable(UpgradeSymbols.SegmentSymbol).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals)).forceAllSolutions();
			return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
		}
		/// <summary>
		/// LineCommentSymbol matcher for closure id 5. WfeHelper.wfeFunctorCheckExpression returns
		/// null when exp does not fit the functor. Otherwise its result is cast to Compound, and
		/// the cdr, the operands, goes on to BindSegmentRest. Any operand count is accepted, none
		/// included.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.LineCommentSymbol)) != null)
				return BindSegmentRest(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Passes the operand list twice, as both the segment start and the running position. The
		/// other segment binders are called the same way.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindSegmentFrame(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Binds RestSymbol to a SegmentAtom running from exp to Compound.nil, so the whole operand
		/// list is captured and the match cannot fail. iseg, env and globals are not read. With
		/// operands (x y), RestSymbol covers x and y; with no operands it is an empty segment.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.RestSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
		}
		/// <summary>
		/// BlockCommentSymbol matcher for id 5. It has the LineCommentSymbol shape and ends in
		/// BindSecondSegmentFrame, which binds RestSymbol to all operands.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSecondFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.BlockCommentSymbol)) != null)
				return SolveSecondAlternative(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SolveSecondAlternative(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindSecondSegmentFrame(exp, exp, cframe, env, globals);
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSecondSegmentFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.RestSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
		}
		/// <summary>
		/// BlankLineSymbol matcher for id 5, with the same shape, ending in BindThirdSegmentFrame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchThirdFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.BlankLineSymbol)) != null)
				return SolveThirdAlternative(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SolveThirdAlternative(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindThirdSegmentFrame(exp, exp, cframe, env, globals);
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindThirdSegmentFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.RestSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
		}
		/// <summary>
		/// UpgradeTodoSymbol matcher for id 5, with the same shape, ending in
		/// BindFourthSegmentFrame. Like the other non-method matchers, it succeeds for any operand
		/// list once the functor fits.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFourthFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.UpgradeTodoSymbol)) != null)
				return SolveFourthAlternative(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SolveFourthAlternative(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindFourthSegmentFrame(exp, exp, cframe, env, globals);
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFourthSegmentFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.RestSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
		}
		/// <summary>
		/// MethodSymbol matcher for id 5, the only one of its five matchers that puts conditions on
		/// the operands. The operands must read: an optional first AttributeListMarkerSymbol form,
		/// any run of items, then a PrivateSymbol form and, last, a SharedSymbol form, both with no
		/// operands. Example: for operands x y P S, with P and S those two forms, the match
		/// succeeds with AttributeListSymbol FALSE and RestSymbol covering x y.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFifthFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.MethodSymbol)) != null)
				return SolveFifthAlternative(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SolveFifthAlternative(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return SolveAlternativeSequence(exp, cframe, env, globals);
		}
		/// <summary>
		/// Builds the two readings of the optional leading attribute list. The reading without it
		/// is always tried: the whole operand list goes to SolveRemainingGoals behind a FALSE flag.
		/// When exp.car matches AttributeListMarkerSymbol, each of its solution frames is also
		/// continued through label 7, which passes TRUE and exp.cdr. The two streams are merged
		/// with interleave.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SolveAlternativeSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable ret = null;
			// An empty operand list still takes the FALSE reading, which then fails.
			// SolveRemainingGoals binds the flag, InterleaveGoalSequence gets nil and skips its
			// loop, and SolveGoalTail(nil) returns the empty stream. So a MethodSymbol form with
			// no operands does not match.
			if (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil == exp)
			{
				return SolveRemainingGoals(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE, exp), cframe, env, globals);
			}
			else if ((ret = SolveHeadGoal(exp.car, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				// The flatmap function carries {exp, env, globals}. call(7) receives each
				// marker-match frame as arg and continues from it, so the AttrListSymbol binding
				// for the marker stays in that frame. The FALSE reading starts from the original
				// cframe, without that binding.
				return ret.flatmap(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) (new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 7, new object[]{exp, env, globals})))).interleave((Zenletia.Kablok.Runtime.evaluator.streams.Forzable) SolveRemainingGoals(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE, exp), cframe, env, globals));
			}
			else
			{
				// The first operand is not a marker, so only the FALSE reading remains.
				return SolveRemainingGoals(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE, exp), cframe, env, globals);
			}
		}
		/// <summary>
		/// Tests one operand for the AttributeListMarkerSymbol form. On success, AttrListSymbol
		/// holds that form's operands.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SolveHeadGoal(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return MatchSegmentFunctor(exp, cframe, env, globals);
		}
		/// <summary>
		/// exp arrives as (flag . rest), built fresh either by SolveAlternativeSequence or by
		/// call(7), so it cannot be nil from these callers. The flag, Globals.TRUE or
		/// Globals.FALSE, is bound to AttributeListSymbol, and rest is scanned by
		/// InterleaveGoalSequence.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SolveRemainingGoals(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.AttributeListSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return InterleaveGoalSequence(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Splits rest into a leading segment bound to RestSymbol and a tail that must satisfy
		/// SolveGoalTail, trying the shortest segment first. iseg marks where the segment starts
		/// and exp where the tail starts; both begin at rest. On the first tail that matches, the
		/// result is interleaved with a GenericPromise for label 6. That promise restarts this
		/// method one item further on, so longer segments are explored only as more solutions are
		/// asked for.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveGoalSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// cframe_ keeps the frame from before the RestSymbol binding. The promise resumes from
			// it, so the retry adds a new SegmentAtom of its own instead of sharing the one below,
			// which this loop mutates.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe_ = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable lrec = null;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);

			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.RestSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) segment));

			while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				// Example with rest = (x P S). With an empty segment, the tail (x P S) fails at x.
				// The segment then grows to x, and the tail (P S) matches, giving RestSymbol = x.
				// The promise would retry with tail (S), which fails.
				if ((lrec = SolveGoalTail(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					return lrec.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 6, new object[] {exp, iseg, cframe_, env, globals}));

				// Advancing moves one item from the tail into the segment. setEnd changes the
				// SegmentAtom in place, so the RestSymbol binding already in cframe sees the
				// longer segment without a new frame.
				exp = exp.cdr;
				segment.setEnd(exp);
			}
			// Reached only after every split has failed. exp is nil here, and SolveGoalTail
			// returns the empty stream for nil.
			return SolveGoalTail(exp, cframe, env, globals);
		}
		/// <summary>
		/// Requires the tail to start with a PrivateSymbol form with no operands. Each frame from
		/// that test then goes through label 5, which demands that the rest be exactly one
		/// SharedSymbol form with no operands. A nil tail fails at once.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SolveGoalTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return MatchGoalFunctor(exp.car, cframe, env, globals).flatmap(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) (new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 5, new object[]{exp.cdr, env, globals}))));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Reached through call(5) with the frame from the PrivateSymbol match. A remainder of zero
		/// items, or of two or more, fails, so any item after the SharedSymbol form rejects the
		/// whole split.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SolveSingleGoal(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				return MatchSingleGoalFunctor(exp.car, cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// SharedSymbol test. Like the PrivateSymbol test, it succeeds only when the form has no
		/// operands.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleGoalFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.SharedSymbol)) != null)
				return ReturnIfEndOfGoals(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Succeeds with the unchanged frame when no operands are left, and adds no binding.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnIfEndOfGoals(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// PrivateSymbol test applied to the first item of the tail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchGoalFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.PrivateSymbol)) != null)
				return ReturnIfEmptyGoal(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnIfEmptyGoal(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Marker test for the optional first operand of a MethodSymbol form in chain id 5.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AttributeListMarkerSymbol)) != null)
				return SolveSegmentAlternative(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SolveSegmentAlternative(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindSegmentByFunctor(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Binds AttrListSymbol, not RestSymbol, to all of the marker's operands. It cannot fail,
		/// so any marker form counts, whatever its operands.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentByFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.AttrListSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
		}
		/// <summary>
		/// Argument binder for closure id 2. It follows the same one-item rule and binds
		/// ClassElementsResultsSymbol, like BindSingleArgument.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindArgumentFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.ClassElementsResultsSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				return cframe;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Outer step for closure id 2. It runs the same define, map and return sequence as
		/// CollectSingleResults, but the inner closure gets id 3, so elements go through
		/// SolveHeadAlternatives.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CollectArgumentResults(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(UpgradeSymbols.ResultSymbol, env.lookupVariable(UpgradeSymbols.SegmentSymbol).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals))).forceAllSolutions();
			env.lookupVariable(UpgradeSymbols.MapSegmentSymbol).apply(new QueryFormClosure(3, env, globals).crossCons(env.lookupVariable(UpgradeSymbols.ClassElementsResultsSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).forceAllSolutions();
			return env.lookupVariable(UpgradeSymbols.ResultSymbol);
		}
		/// <summary>
		/// Per-element binder for closure id 3. It binds ElementSymbol from a one-item argument
		/// list.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindHeadFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.ElementSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				return cframe;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Entry for closure id 3 once ElementSymbol is bound; it only delegates.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateHeadAlternatives(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return SolveHeadAlternatives(env, globals);
		}
		/// <summary>
		/// Dispatch for closure id 3, with the same order of five tests and the same state updates
		/// as SolveAlternatives. The only difference lies inside the MethodSymbol test,
		/// MatchTenthFunctor, whose tail demands a single trailing PrivateSymbol form.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SolveHeadAlternatives(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp _l = env.lookupVariable(UpgradeSymbols.ElementSymbol).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

			if ((res = MatchTenthFunctor(_l, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) res.getHead()));
				// A MethodSymbol element rebuilds ResultSymbol from the old result and the element
				// through CreateNewResultStructureSymbol. No other binding from the match is read.
				return env.setVariable(UpgradeSymbols.ResultSymbol, env.lookupVariable(UpgradeSymbols.CreateNewResultStructureSymbol).apply(env.lookupVariable(UpgradeSymbols.ResultSymbol).crossCons(env.lookupVariable(UpgradeSymbols.ElementSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals));
			}
			else if ((res = MatchNinthFunctor(_l, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) res.getHead()));
				// UpgradeTodoSymbol element: the current object code becomes the SegmentSymbol
				// function of its old value with the element appended at the end.
				return env.setVariable(UpgradeSymbols.PerformPostColonUpgradeAnalysisCurrentObjectCodeSymbol, env.lookupVariable(UpgradeSymbols.SegmentSymbol).apply(env.lookupVariable(UpgradeSymbols.PerformPostColonUpgradeAnalysisCurrentObjectCodeSymbol).crossAppend(env.lookupVariable(UpgradeSymbols.ElementSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals));
			}
			else if ((res = MatchEighthFunctor(_l, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) res.getHead()));
				// BlankLineSymbol element, same append.
				return env.setVariable(UpgradeSymbols.PerformPostColonUpgradeAnalysisCurrentObjectCodeSymbol, env.lookupVariable(UpgradeSymbols.SegmentSymbol).apply(env.lookupVariable(UpgradeSymbols.PerformPostColonUpgradeAnalysisCurrentObjectCodeSymbol).crossAppend(env.lookupVariable(UpgradeSymbols.ElementSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals));
			}
			else if ((res = MatchSeventhFunctor(_l, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) res.getHead()));
				// BlockCommentSymbol element, same append.
				return env.setVariable(UpgradeSymbols.PerformPostColonUpgradeAnalysisCurrentObjectCodeSymbol, env.lookupVariable(UpgradeSymbols.SegmentSymbol).apply(env.lookupVariable(UpgradeSymbols.PerformPostColonUpgradeAnalysisCurrentObjectCodeSymbol).crossAppend(env.lookupVariable(UpgradeSymbols.ElementSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals));
			}
			else if ((res = MatchHeadSixthFunctor(_l, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) res.getHead()));
				// LineCommentSymbol element, same append.
				return env.setVariable(UpgradeSymbols.PerformPostColonUpgradeAnalysisCurrentObjectCodeSymbol, env.lookupVariable(UpgradeSymbols.SegmentSymbol).apply(env.lookupVariable(UpgradeSymbols.PerformPostColonUpgradeAnalysisCurrentObjectCodeSymbol).crossAppend(env.lookupVariable(UpgradeSymbols.ElementSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals));
			}
			else
			{
				// No match in chain id 3, so the current object code is reset by
				// FinishHeadAlternatives.
				cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) cframe.getHead()));
				return FinishHeadAlternatives(env, globals);
			}
		}
		/// <summary>
		/// Reset step of chain id 3. It sets the code to the SegmentSymbol function of no
		/// arguments, forces that call, and returns Compound.nil.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FinishHeadAlternatives(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			env.setVariable(UpgradeSymbols.PerformPostColonUpgradeAnalysisCurrentObjectCodeSymbol, env.lookupVariable(UpgradeSymbols.SegmentSymbol).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals)).forceAllSolutions();
			return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
		}
		/// <summary>
		/// LineCommentSymbol matcher for chain id 3. Any operands are captured in RestSymbol.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchHeadSixthFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.LineCommentSymbol)) != null)
				return SolveHeadSixth(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SolveHeadSixth(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindHeadSegmentFrame(exp, exp, cframe, env, globals);
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindHeadSegmentFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.RestSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
		}
		/// <summary>
		/// BlockCommentSymbol matcher for chain id 3. It captures all operands in RestSymbol.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSeventhFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.BlockCommentSymbol)) != null)
				return SolveSeventh(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SolveSeventh(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindSeventhSegmentFrame(exp, exp, cframe, env, globals);
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSeventhSegmentFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.RestSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
		}
		/// <summary>
		/// BlankLineSymbol matcher for chain id 3, with the same capture of all operands.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEighthFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.BlankLineSymbol)) != null)
				return SolveEighth(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SolveEighth(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindEighthSegmentFrame(exp, exp, cframe, env, globals);
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindEighthSegmentFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.RestSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
		}
		/// <summary>
		/// UpgradeTodoSymbol matcher for chain id 3, with the same capture of all operands.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNinthFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.UpgradeTodoSymbol)) != null)
				return SolveNinth(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SolveNinth(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindNinthSegmentFrame(exp, exp, cframe, env, globals);
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindNinthSegmentFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.RestSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
		}
		/// <summary>
		/// MethodSymbol matcher for chain id 3. The operands must read: an optional
		/// AttributeListMarkerSymbol form, any run of items, then exactly one PrivateSymbol form
		/// with no operands at the end. Example: operands x P give RestSymbol = x. Operands x P S
		/// fail, because SolveTenthTail rejects every tail longer than one item and S is not a
		/// PrivateSymbol form.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTenthFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.MethodSymbol)) != null)
				return SolveTenth(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SolveTenth(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return SolveTenthSequence(exp, cframe, env, globals);
		}
		/// <summary>
		/// Same two-reading construction as SolveAlternativeSequence. Label 4 continues a matched
		/// marker, and SolveRemainingTenth handles both readings.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SolveTenthSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable ret = null;
			if (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil == exp)
			{
				return SolveRemainingTenth(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE, exp), cframe, env, globals);
			}
			else if ((ret = SolveTenthHead(exp.car, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				// Each marker-match frame is continued by call(4) with TRUE and the operands after
				// the marker; the FALSE reading runs alongside it.
				return ret.flatmap(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) (new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 4, new object[]{exp, env, globals})))).interleave((Zenletia.Kablok.Runtime.evaluator.streams.Forzable) SolveRemainingTenth(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE, exp), cframe, env, globals));
			}
			else
			{
				return SolveRemainingTenth(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE, exp), cframe, env, globals);
			}
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SolveTenthHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return MatchEleventhFunctor(exp, cframe, env, globals);
		}
		/// <summary>
		/// Binds the TRUE or FALSE flag to AttributeListSymbol and scans the rest with
		/// InterleaveTenthSequence.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SolveRemainingTenth(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.AttributeListSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return InterleaveTenthSequence(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Segment scan for chain id 3. Label 3 resumes it one item further from cframe_, so each
		/// retry starts a new SegmentAtom while this one is changed by setEnd.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveTenthSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe_ = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable lrec = null;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);

			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.RestSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) segment));

			while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				// The tail must be one item here, so only the split whose tail is the last item
				// can succeed. Its promise retry then finds an empty remainder and fails.
				if ((lrec = SolveTenthTail(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					return lrec.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 3, new object[] {exp, iseg, cframe_, env, globals}));

				exp = exp.cdr;
				segment.setEnd(exp);
			}
			return SolveTenthTail(exp, cframe, env, globals);
		}
		/// <summary>
		/// Accepts a tail of exactly one item and tests it with MatchTenthTailFunctor. A nil tail
		/// or a longer one fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SolveTenthTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				return MatchTenthTailFunctor(exp.car, cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// PrivateSymbol test. ReturnIfEmptyTenth then demands that the form have no operands.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTenthTailFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.PrivateSymbol)) != null)
				return ReturnIfEmptyTenth(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnIfEmptyTenth(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Marker test for the optional first operand in chain id 3. BindEleventhSegmentFrame binds
		/// AttrListSymbol to the marker's operands.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEleventhFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AttributeListMarkerSymbol)) != null)
				return SolveEleventh(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SolveEleventh(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindEleventhSegmentFrame(exp, exp, cframe, env, globals);
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindEleventhSegmentFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.AttrListSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
		}
		/// <summary>
		/// Argument binder for closure id 0. It uses the same one-item rule and binds
		/// ClassElementsResultsSymbol.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSecondArgumentFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.ClassElementsResultsSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				return cframe;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Outer step for closure id 0. It defines ResultSymbol, maps a new id-1 closure over the
		/// ClassElementsResultsSymbol value, and returns the final ResultSymbol value.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CollectNestedResults(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(UpgradeSymbols.ResultSymbol, env.lookupVariable(UpgradeSymbols.SegmentSymbol).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals))).forceAllSolutions();
			env.lookupVariable(UpgradeSymbols.MapSegmentSymbol).apply(new QueryFormClosure(1, env, globals).crossCons(env.lookupVariable(UpgradeSymbols.ClassElementsResultsSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).forceAllSolutions();
			return env.lookupVariable(UpgradeSymbols.ResultSymbol);
		}
		/// <summary>
		/// Per-element binder for closure id 1. It binds ElementSymbol from a one-item argument
		/// list.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindHeadFrameBeta(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.ElementSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				return cframe;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateHeadBeta(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return SolveHeadBeta(env, globals);
		}
		/// <summary>
		/// Dispatch for closure id 1, in the same order and with the same updates as the other two
		/// chains. Its MethodSymbol test, MatchBetaFunctorFive, differs by accepting either a
		/// PublicSymbol or a FriendSymbol form as the last operand.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SolveHeadBeta(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp _l = env.lookupVariable(UpgradeSymbols.ElementSymbol).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

			if ((res = MatchBetaFunctorFive(_l, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) res.getHead()));
				// Method element: ResultSymbol is rebuilt from the old result and the element.
				return env.setVariable(UpgradeSymbols.ResultSymbol, env.lookupVariable(UpgradeSymbols.CreateNewResultStructureSymbol).apply(env.lookupVariable(UpgradeSymbols.ResultSymbol).crossCons(env.lookupVariable(UpgradeSymbols.ElementSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals));
			}
			else if ((res = MatchBetaFunctorFour(_l, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) res.getHead()));
				// UpgradeTodoSymbol element appended to the current object code.
				return env.setVariable(UpgradeSymbols.PerformPostColonUpgradeAnalysisCurrentObjectCodeSymbol, env.lookupVariable(UpgradeSymbols.SegmentSymbol).apply(env.lookupVariable(UpgradeSymbols.PerformPostColonUpgradeAnalysisCurrentObjectCodeSymbol).crossAppend(env.lookupVariable(UpgradeSymbols.ElementSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals));
			}
			else if ((res = MatchBetaFunctorThree(_l, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) res.getHead()));
				// BlankLineSymbol element, same append.
				return env.setVariable(UpgradeSymbols.PerformPostColonUpgradeAnalysisCurrentObjectCodeSymbol, env.lookupVariable(UpgradeSymbols.SegmentSymbol).apply(env.lookupVariable(UpgradeSymbols.PerformPostColonUpgradeAnalysisCurrentObjectCodeSymbol).crossAppend(env.lookupVariable(UpgradeSymbols.ElementSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals));
			}
			else if ((res = MatchBetaFunctorTwo(_l, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) res.getHead()));
				// BlockCommentSymbol element, same append.
				return env.setVariable(UpgradeSymbols.PerformPostColonUpgradeAnalysisCurrentObjectCodeSymbol, env.lookupVariable(UpgradeSymbols.SegmentSymbol).apply(env.lookupVariable(UpgradeSymbols.PerformPostColonUpgradeAnalysisCurrentObjectCodeSymbol).crossAppend(env.lookupVariable(UpgradeSymbols.ElementSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals));
			}
			else if ((res = MatchBetaFunctor(_l, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) res.getHead()));
				// LineCommentSymbol element, same append.
				return env.setVariable(UpgradeSymbols.PerformPostColonUpgradeAnalysisCurrentObjectCodeSymbol, env.lookupVariable(UpgradeSymbols.SegmentSymbol).apply(env.lookupVariable(UpgradeSymbols.PerformPostColonUpgradeAnalysisCurrentObjectCodeSymbol).crossAppend(env.lookupVariable(UpgradeSymbols.ElementSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals));
			}
			else
			{
				// No pattern fits, so FinishHeadBeta resets the current object code.
				cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) cframe.getHead()));
				return FinishHeadBeta(env, globals);
			}
		}
		/// <summary>
		/// Reset for chain id 1. It forces the setVariable call and returns Compound.nil.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FinishHeadBeta(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			env.setVariable(UpgradeSymbols.PerformPostColonUpgradeAnalysisCurrentObjectCodeSymbol, env.lookupVariable(UpgradeSymbols.SegmentSymbol).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals)).forceAllSolutions();
			return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
		}
		/// <summary>
		/// LineCommentSymbol matcher for chain id 1, tested last.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBetaFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.LineCommentSymbol)) != null)
				return SolveBetaSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SolveBetaSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindBetaSegmentFrame(exp, exp, cframe, env, globals);
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindBetaSegmentFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.RestSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
		}
		/// <summary>
		/// BlockCommentSymbol matcher for chain id 1. It binds RestSymbol to all operands.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBetaFunctorTwo(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.BlockCommentSymbol)) != null)
				return SolveBetaTwo(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SolveBetaTwo(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindBetaSegmentTwo(exp, exp, cframe, env, globals);
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindBetaSegmentTwo(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.RestSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
		}
		/// <summary>
		/// BlankLineSymbol matcher for chain id 1, with the same capture of all operands.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBetaFunctorThree(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.BlankLineSymbol)) != null)
				return SolveBetaThree(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SolveBetaThree(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindBetaSegmentThree(exp, exp, cframe, env, globals);
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindBetaSegmentThree(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.RestSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
		}
		/// <summary>
		/// UpgradeTodoSymbol matcher for chain id 1, with the same capture of all operands.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBetaFunctorFour(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.UpgradeTodoSymbol)) != null)
				return SolveBetaFour(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SolveBetaFour(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindBetaSegmentFour(exp, exp, cframe, env, globals);
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindBetaSegmentFour(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.RestSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
		}
		/// <summary>
		/// MethodSymbol matcher for chain id 1. The operands must read: an optional
		/// AttributeListMarkerSymbol form, any run of items, then one final item that is a
		/// PublicSymbol or FriendSymbol form with no operands. Example: operands a b P, with P a
		/// PublicSymbol form, succeed with RestSymbol = a b and AttributeListSymbol FALSE.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBetaFunctorFive(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.MethodSymbol)) != null)
				return SolveBetaFive(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SolveBetaFive(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return SolveBetaSequence(exp, cframe, env, globals);
		}
		/// <summary>
		/// Two readings of the optional marker, as in the other chains. Label 2 continues a matched
		/// marker with the TRUE flag.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SolveBetaSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable ret = null;
			if (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil == exp)
			{
				return SolveBetaRemaining(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE, exp), cframe, env, globals);
			}
			else if ((ret = SolveBetaHead(exp.car, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				return ret.flatmap(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) (new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, new object[]{exp, env, globals})))).interleave((Zenletia.Kablok.Runtime.evaluator.streams.Forzable) SolveBetaRemaining(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE, exp), cframe, env, globals));
			}
			else
			{
				return SolveBetaRemaining(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE, exp), cframe, env, globals);
			}
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SolveBetaHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return MatchBetaGoalFunctorThree(exp, cframe, env, globals);
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SolveBetaRemaining(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.AttributeListSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return InterleaveBetaSequence(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Segment scan for chain id 1, resumed by label 1 from cframe_. As in chain id 3, only a
		/// split that leaves one item in the tail can pass SolveBetaTail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveBetaSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe_ = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable lrec = null;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);

			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.RestSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) segment));

			while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				if ((lrec = SolveBetaTail(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					return lrec.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 1, new object[] {exp, iseg, cframe_, env, globals}));

				exp = exp.cdr;
				segment.setEnd(exp);
			}
			return SolveBetaTail(exp, cframe, env, globals);
		}
		/// <summary>
		/// Accepts only a one-item tail and hands that item to SolveBetaGoal.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SolveBetaTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				return SolveBetaGoal(exp.car, cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Tests the last operand against two forms. The PublicSymbol test runs now. The
		/// FriendSymbol test is packed into a GenericPromise with label 0 and state {exp, cframe_,
		/// env, globals}, and interleave merges the two. Unlike the other tests, this method
		/// returns the interleave result without itself comparing anything with the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SolveBetaGoal(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe_ = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable lrec = null;

			lrec = MatchBetaGoalFunctorTwo(exp, cframe, env, globals);
			return lrec.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 0, new object[] {exp, cframe_, env, globals}));
		}
		/// <summary>
		/// Reached from call(0); it forwards to the FriendSymbol test.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBetaGoalFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return SolveBetaGoalAlternative(exp, cframe, env, globals);
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SolveBetaGoalAlternative(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// FriendSymbol test. It succeeds with the unchanged frame when the form has no
			// operands.
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.FriendSymbol)) != null)
				return ReturnIfEmptyBetaAlternative(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnIfEmptyBetaAlternative(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// PublicSymbol test, with the same no-operand rule.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBetaGoalFunctorTwo(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.PublicSymbol)) != null)
				return ReturnIfEmptyBetaGoal(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnIfEmptyBetaGoal(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Marker test for the optional first operand in chain id 1. It binds AttrListSymbol to the
		/// marker's operands.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBetaGoalFunctorThree(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AttributeListMarkerSymbol)) != null)
				return SolveBetaGoalThree(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SolveBetaGoalThree(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindBetaGoalSegment(exp, exp, cframe, env, globals);
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindBetaGoalSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.AttrListSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
		}
		/// <summary>
		/// Continuation dispatcher: each GenericInternalFunction and GenericPromise created in this
		/// class names this closure and one of the labels handled here. Labels 7, 4 and 2 come from
		/// flatmap after a marker match; they read arg as that match's Frame. Labels 6, 3 and 1
		/// come from the segment scans and ignore arg. Label 5 is the flatmap step after the
		/// PrivateSymbol test, and label 0 is the deferred FriendSymbol test. These labels are
		/// numbered separately from closureid.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable ret = null;

			switch (label)
			{
				// state is {operands, env, globals}, saved by SolveAlternativeSequence. The cdr
				// drops the matched marker, and the fresh TRUE-headed Compound gives
				// SolveRemainingGoals its (flag . rest) shape.
				case 7:
			
					ret = SolveRemainingGoals(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Zenletia.Kablok.Runtime.evaluator.Globals.TRUE, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr), (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
			
				// state is {tail start, iseg, cframe_, env, globals}. Taking the cdr moves the
				// split one item right, so the next call tries a longer RestSymbol segment from
				// the same iseg. Example: after tail (P S) matched with segment x, this retries
				// with tail (S) and segment x P.
				case 6:
			
					ret = InterleaveGoalSequence(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3], (Zenletia.Kablok.Runtime.evaluator.Globals) state[4]);
					break;
			
				// state[0] is what follows the PrivateSymbol item. arg is the frame from that
				// test, so SolveSingleGoal checks the SharedSymbol item on top of it.
				case 5:
			
					ret = SolveSingleGoal((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
			
				// Chain id 3 counterpart of label 7, built by SolveTenthSequence.
				case 4:
			
					ret = SolveRemainingTenth(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Zenletia.Kablok.Runtime.evaluator.Globals.TRUE, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr), (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
			
				// Chain id 3 counterpart of label 6, built by InterleaveTenthSequence.
				case 3:
			
					ret = InterleaveTenthSequence(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3], (Zenletia.Kablok.Runtime.evaluator.Globals) state[4]);
					break;
			
				// Chain id 1 counterpart of label 7, built by SolveBetaSequence.
				case 2:
			
					ret = SolveBetaRemaining(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Zenletia.Kablok.Runtime.evaluator.Globals.TRUE, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr), (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
			
				// Chain id 1 counterpart of label 6, built by InterleaveBetaSequence.
				case 1:
			
					ret = InterleaveBetaSequence(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3], (Zenletia.Kablok.Runtime.evaluator.Globals) state[4]);
					break;
			
				// Deferred FriendSymbol test from SolveBetaGoal. state holds the operand, the
				// frame from before the PublicSymbol test, env and globals.
				case 0:
			
					ret = MatchBetaGoalFunctor((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
					break;
			}
			return ret;
		}
		
		/// <summary>
		/// Selects the role that apply plays. Ids 0, 2 and 4 are the list-level steps, and 1, 3 and
		/// 5 are the per-element steps those steps create. The constructor sets it, and getcopy
		/// carries it over.
		/// </summary>
		public int closureid = 0;
		
		
		/// <summary>
		/// Only env goes to the base class; globals is accepted but not stored, so a null there has
		/// no effect.
		/// </summary>
		public QueryFormClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals): base(env)
		{
			this.closureid = cid;
		}
		
		/// <summary>
		/// Runs one role. The binder for closureid checks that args is a one-item list and returns
		/// a frame, which is adjoined to the captured env before the role's body runs. The pairs
		/// are 5 with EvaluateHead, 3 with EvaluateHeadAlternatives, 1 with EvaluateHeadBeta, 4
		/// with CollectSingleResults, 2 with CollectArgumentResults and 0 with
		/// CollectNestedResults. When the binder fails, exp decides the outcome instead.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable solutions = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmpFlowable = null;
			switch (closureid)
			{
				// Per-element role created by CollectSingleResults. Here env is the environment
				// that outer step passed to the constructor, which holds its ResultSymbol
				// definition.
				case 5:
					tmpFlowable = BindHeadOperand(args, env, globals);
					if (tmpFlowable != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						solutions = EvaluateHead(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) tmpFlowable.getHead())), globals);
					}
					break;
			
				// Per-element role created by CollectArgumentResults, using the chain that ends in
				// a single PrivateSymbol form.
				case 3:
					tmpFlowable = BindHeadFrame(args, env, globals);
					if (tmpFlowable != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						solutions = EvaluateHeadAlternatives(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) tmpFlowable.getHead())), globals);
					}
					break;
			
				// Per-element role created by CollectNestedResults, using the chain that ends in a
				// PublicSymbol or FriendSymbol form.
				case 1:
					tmpFlowable = BindHeadFrameBeta(args, env, globals);
					if (tmpFlowable != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						solutions = EvaluateHeadBeta(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) tmpFlowable.getHead())), globals);
					}
					break;
			
				// List-level role: it defines ResultSymbol and maps a new id-5 closure over the
				// bound list.
				case 4:
					tmpFlowable = BindSingleArgument(args, env, globals);
					if (tmpFlowable != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						solutions = CollectSingleResults(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) tmpFlowable.getHead())), globals);
					}
					break;
			
				// List-level role that maps a new id-3 closure.
				case 2:
					tmpFlowable = BindArgumentFrame(args, env, globals);
					if (tmpFlowable != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						solutions = CollectArgumentResults(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) tmpFlowable.getHead())), globals);
					}
					break;
			
				// List-level role that maps a new id-1 closure.
				case 0:
					tmpFlowable = BindSecondArgumentFrame(args, env, globals);
					if (tmpFlowable != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						solutions = CollectNestedResults(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) tmpFlowable.getHead())), globals);
					}
					break;
			}
			// This runs only after a failed argument match. Example: apply((a b), exp, g) leaves
			// tmpFlowable as the empty stream for any of the six ids, so exp is examined.
			if (tmpFlowable == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				// Reference comparison with CallXOperatorSymbol. A match yields the empty stream
				// rather than an error.
				if (exp == UpgradeSymbols.CallXOperatorSymbol)
				{
					solutions = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
				{
					// Any other symbol is returned unchanged as the result.
					solutions = exp;
				}
				else
				{
					// Anything that is neither CallXOperatorSymbol nor a SymbolAtom raises
					// OutOfTheLanguageException carrying exp.
					throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
				}
			}
			return solutions;
		}
		
		/// <summary>
		/// Copies keep the role but take the given env, so their lookups and setVariable calls
		/// resolve against that environment. Passing null for globals is harmless, since the
		/// constructor ignores it.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new QueryFormClosure(this.closureid, env, null);
		}
	}
}
