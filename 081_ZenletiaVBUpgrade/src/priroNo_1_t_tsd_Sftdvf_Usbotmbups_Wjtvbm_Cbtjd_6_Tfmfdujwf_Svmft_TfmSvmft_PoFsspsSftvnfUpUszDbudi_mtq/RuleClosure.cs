/*
 * Rewrites statement sequences that hold a VbOnErrorResumeNext statement into Try and Catches
 * forms, through four rule closures chosen by closureid and three nested pattern matchers. Ids 0
 * and 1 match a Seq form, bind its pieces and rebuild the sequence with the protected statement
 * inside Try; id 1 also moves the code of an If-based handler into the catch. Id 3 matches a Rem
 * form carrying UpgradedTryWithEwiTag and passes its contents, wrapped in Try, to
 * RestoreTryCatchSymbol's function, and id 2 returns its one argument unchanged. Matching yields
 * lazy streams of frames, and the matchers resume partial matches through integer labels in their
 * call methods.
 */
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.exceptions;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_PoFsspsSftvnfUpUszDbudi_mtq
{
	[System.Serializable()]
	public class RuleClosure : ClosureAtom
	{
		/// <summary>
		/// Takes exactly one argument and runs MatchSchArgs on it with a RestSegmentMatcher; each
		/// resulting frame goes on through a SchMatcherInternalFunction built from
		/// RuleSymbols.SchSymbol, the same matcher list and that argument. Zero or several
		/// arguments give the empty stream.
		/// </summary>
		public Flowable MatchSingleArgument(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (!((exp == Compound.nil) || (exp.cdr != Compound.nil)))
			{
				return (new MatchSchArgs()).apply(new SchMatcherFuncList(new RestSegmentMatcher(env), null), exp.car, cframe, env, globals).flatmap(new SchMatcherInternalFunction(RuleSymbols.SchSymbol, new SchMatcherFuncList(new RestSegmentMatcher(env), null), exp.car, env));
			}
			else
			{ return KStream.theEmptyStream;}
		}
		/// <summary>
		/// Body for id 3: wraps the bound Contents segment in a Try form, applies CaretSymbol's
		/// function to SchSymbol's value and that Try, and hands the result to
		/// RestoreTryCatchSymbol's function.
		/// </summary>
		public Flowable ExpandLoopTemplate(Environment env, Globals globals)
		{
			return env.lookupVariable(RuleSymbols.RestoreTryCatchSymbol).apply(env.lookupVariable(RuleSymbols.CaretSymbol).apply(env.lookupVariable(RuleSymbols.SchSymbol).crossCons(env.lookupVariable(RuleSymbols.TrySymbol).apply(env.lookupVariable(RuleSymbols.ContentsSymbol).crossAppend(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals);
		}
		/// <summary>
		/// Id 2 binds its one argument to BlockSymbol and ReturnBoundArgument returns it, so the
		/// rule yields its input unchanged; any other arity fails.
		/// </summary>
		public Flowable BindSingleArgument(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (!((exp == Compound.nil) || (exp.cdr != Compound.nil)))
			{
				cframe = cframe.addBinding(new Binding(RuleSymbols.BlockSymbol, exp.car));
				return cframe;
			}
			else
			{ return KStream.theEmptyStream;}
		}
		public Flowable ReturnBoundArgument(Environment env, Globals globals)
		{
			return env.lookupVariable(RuleSymbols.BlockSymbol);
		}
		/// <summary>
		/// Same one-argument shape as MatchSingleArgument but matching with an EllipsisMatcher.
		/// </summary>
		public Flowable MatchVariableArgs(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (!((exp == Compound.nil) || (exp.cdr != Compound.nil)))
			{
				return (new MatchSchArgs()).apply(new SchMatcherFuncList(new EllipsisMatcher(env), null), exp.car, cframe, env, globals).flatmap(new SchMatcherInternalFunction(RuleSymbols.SchSymbol, new SchMatcherFuncList(new EllipsisMatcher(env), null), exp.car, env));
			}
			else
			{ return KStream.theEmptyStream;}
		}
		/// <summary>
		/// Body for id 1. Builds Seq(Step1..., Try(Seq(VoidStatements1..., Statement,
		/// RemoveErrUpgradeTodo applied to VoidStatements2),
		/// Catches(Catch(Seq(ErrorHandlingCode)))), VoidStatements3..., Finalizer, Step2...),
		/// splicing segments with crossAppend and adding single items with crossCons. The Finalizer
		/// is kept only when IsTruthyMatch gives FALSE. The Seq is passed with SchSymbol's value to
		/// CaretSymbol's function and then to OnErrorToTryCatchSymbol's function.
		/// </summary>
		public Flowable ExpandNestedTemplate(Environment env, Globals globals)
		{
			return env.lookupVariable(RuleSymbols.OnErrorToTryCatchSymbol).apply(env.lookupVariable(RuleSymbols.CaretSymbol).apply(env.lookupVariable(RuleSymbols.SchSymbol).crossCons(env.lookupVariable(RuleSymbols.SeqSymbol).apply(env.lookupVariable(RuleSymbols.Step1Symbol).crossAppend(env.lookupVariable(RuleSymbols.TrySymbol).apply(env.lookupVariable(RuleSymbols.SeqSymbol).apply(env.lookupVariable(RuleSymbols.VoidStatements1Symbol).crossAppend(env.lookupVariable(RuleSymbols.StatementSymbol).crossCons(env.lookupVariable(RuleSymbols.RemoveErrUpgradeTodoSymbol).apply(env.lookupVariable(RuleSymbols.VoidStatements2Symbol).crossCons(Compound.nil), null, globals).crossAppend(Compound.nil))), null, globals).crossCons(env.lookupVariable(RuleSymbols.CatchesSymbol).apply(env.lookupVariable(RuleSymbols.CatchSymbol).apply(env.lookupVariable(RuleSymbols.SeqSymbol).apply(env.lookupVariable(RuleSymbols.ErrorHandlingCodeSymbol).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(RuleSymbols.VoidStatements3Symbol).crossAppend(((IsTruthyMatch(env, globals).getHead() == Globals.FALSE) ? env.lookupVariable(RuleSymbols.SegmentSymbol).apply(env.lookupVariable(RuleSymbols.FinalizerSymbol).crossCons(Compound.nil), null, globals) : env.lookupVariable(RuleSymbols.SegmentSymbol).apply(Compound.nil, null, globals)).crossAppend(env.lookupVariable(RuleSymbols.Step2Symbol).crossAppend(Compound.nil))))), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals);
		}
		/// <summary>
		/// TRUE when the bound Finalizer is a VbOnErrorGoto form whose only argument equals
		/// RuleStrings.ZeroString, FALSE otherwise; the templates drop the finalizer in the TRUE
		/// case and keep it in the FALSE case.
		/// </summary>
		public Flowable IsTruthyMatch(Environment env, Globals globals)
		{
			Sexp exp = env.lookupVariable(RuleSymbols.FinalizerSymbol).getHead();
			Flowable flow = null;
			Frame cframe = PairFrame.nil;
			if ((flow = MatchTestForm(exp, cframe, env, globals)) != KStream.theEmptyStream)
			{
				return Globals.TRUE;
			}
			else
			{
				return Globals.FALSE;
			}
		}
		public Flowable MatchTestForm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// A null result from wfeFunctorCheckExpression means exp is not a VbOnErrorGoto form;
			// otherwise its argument list goes on to CheckEmptyTail.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.VbOnErrorGotoSymbol)) != null)
			{
				return CheckEmptyTail(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{ return KStream.theEmptyStream;}
		}
		/// <summary>
		/// Accepts exactly one argument that equalp RuleStrings.ZeroString; an empty list, a longer
		/// one or any other value gives the empty stream. No binding is added.
		/// </summary>
		public Flowable CheckEmptyTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!((exp == Compound.nil) || (exp.cdr != Compound.nil) || (!exp.car.equalp(RuleStrings.ZeroString))))
			{
				return cframe;
			}
			else
			{ return KStream.theEmptyStream;}
		}
		/// <summary>
		/// Same one-argument shape as MatchSingleArgument but matching with a TailMatcher.
		/// </summary>
		public Flowable MatchBranchArgument(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (!((exp == Compound.nil) || (exp.cdr != Compound.nil)))
			{
				return (new MatchSchArgs()).apply(new SchMatcherFuncList(new TailMatcher(env), null), exp.car, cframe, env, globals).flatmap(new SchMatcherInternalFunction(RuleSymbols.SchSymbol, new SchMatcherFuncList(new TailMatcher(env), null), exp.car, env));
			}
			else
			{ return KStream.theEmptyStream;}
		}
		/// <summary>
		/// Body for id 0, shaped like ExpandNestedTemplate except that the try body is
		/// VoidStatements1..., Statement, AspSpecialTags..., the catch holds an empty Seq, and the
		/// comments after the Try come from VoidStatements2. The Finalizer is kept only when
		/// EvaluateBranchTest gives FALSE.
		/// </summary>
		public Flowable ExpandBranchTemplate(Environment env, Globals globals)
		{
			return env.lookupVariable(RuleSymbols.OnErrorToTryCatchSymbol).apply(env.lookupVariable(RuleSymbols.CaretSymbol).apply(env.lookupVariable(RuleSymbols.SchSymbol).crossCons(env.lookupVariable(RuleSymbols.SeqSymbol).apply(env.lookupVariable(RuleSymbols.Step1Symbol).crossAppend(env.lookupVariable(RuleSymbols.TrySymbol).apply(env.lookupVariable(RuleSymbols.SeqSymbol).apply(env.lookupVariable(RuleSymbols.VoidStatements1Symbol).crossAppend(env.lookupVariable(RuleSymbols.StatementSymbol).crossCons(env.lookupVariable(RuleSymbols.AspSpecialTagsSymbol).crossAppend(Compound.nil))), null, globals).crossCons(env.lookupVariable(RuleSymbols.CatchesSymbol).apply(env.lookupVariable(RuleSymbols.CatchSymbol).apply(env.lookupVariable(RuleSymbols.SeqSymbol).apply(Compound.nil, null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(RuleSymbols.VoidStatements2Symbol).crossAppend(((EvaluateBranchTest(env, globals).getHead() == Globals.FALSE) ? env.lookupVariable(RuleSymbols.SegmentSymbol).apply(env.lookupVariable(RuleSymbols.FinalizerSymbol).crossCons(Compound.nil), null, globals) : env.lookupVariable(RuleSymbols.SegmentSymbol).apply(Compound.nil, null, globals)).crossAppend(env.lookupVariable(RuleSymbols.Step2Symbol).crossAppend(Compound.nil))))), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals);
		}
		/// <summary>
		/// Same test as IsTruthyMatch, reached through MatchBranchTest and CheckBranchTail.
		/// </summary>
		public Flowable EvaluateBranchTest(Environment env, Globals globals)
		{
			Sexp exp = env.lookupVariable(RuleSymbols.FinalizerSymbol).getHead();
			Flowable flow = null;
			Frame cframe = PairFrame.nil;
			if ((flow = MatchBranchTest(exp, cframe, env, globals)) != KStream.theEmptyStream)
			{
				return Globals.TRUE;
			}
			else
			{
				return Globals.FALSE;
			}
		}
		public Flowable MatchBranchTest(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.VbOnErrorGotoSymbol)) != null)
			{
				return CheckBranchTail(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{ return KStream.theEmptyStream;}
		}
		public Flowable CheckBranchTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!((exp == Compound.nil) || (exp.cdr != Compound.nil) || (!exp.car.equalp(RuleStrings.ZeroString))))
			{
				return cframe;
			}
			else
			{ return KStream.theEmptyStream;}
		}
		/// <summary>
		/// Continuations for the CallXOperatorSymbol path of apply: label 2 finishes id 3, label 1
		/// id 1 and label 0 id 0. Each adjoins the matched frame, taken from arg's head, to the
		/// closure environment through the static InternalFunction.addjoinresult. Any other label
		/// returns null.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable result = null;
			switch (label)
			{
				case 2:
				InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
				result = ExpandLoopTemplate(InternalFunction.addjoinresult, (Globals) state[0]);
				break;
				
				case 1:
				InternalFunction.addjoinresult = env.adjoin((Frame) (arg.getHead()));
				result = ExpandNestedTemplate(InternalFunction.addjoinresult, (Globals) state[0]);
				break;
				
				case 0:
				InternalFunction.addjoinresult = env.adjoin((Frame) (arg.getHead()));
				result = ExpandBranchTemplate(InternalFunction.addjoinresult, (Globals) state[0]);
				break;
			}
			return result;
		}
		public int closureid = 0;
		public RuleClosure(int cid, Environment env, Globals globals) : base (env)
		{
			closureid = cid;
		}
		/// <summary>
		/// Each case matches args and, on success, runs its template at once, or per frame through
		/// call when exp is CallXOperatorSymbol; id 2 has no deferred path. On a failed match
		/// CallXOperatorSymbol gives the empty stream, any other SymbolAtom is returned as is, and
		/// anything else raises OutOfTheLanguageException. An id outside 0 to 3 leaves flow and
		/// result null, so null is returned.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			Flowable flow = null;
			switch (closureid)
			{
				case 3:
				flow = MatchSingleArgument(args, env, globals);
				if (flow != KStream.theEmptyStream)
				{
					if (exp != RuleSymbols.CallXOperatorSymbol)
					{
						result = ExpandLoopTemplate(env.adjoin((Frame) (flow.getHead())), globals);
					}
					else
					{
						result = flow.flatmap(new GenericInternalFunction(this, 2, new object[]{((Globals) globals)}));
					}
				}
				break;
				
				case 2:
				flow = BindSingleArgument(args, env, globals);
				if (flow != KStream.theEmptyStream)
				{
					result = ReturnBoundArgument(env.adjoin((Frame) (flow.getHead())), globals);
				}
				break;
				
				case 1:
				flow = MatchVariableArgs(args, env, globals);
				if (flow != KStream.theEmptyStream)
				{
					if (exp != RuleSymbols.CallXOperatorSymbol)
					{
						result = ExpandNestedTemplate(env.adjoin((Frame) (flow.getHead())), globals);
					}
					else
					{
						result = flow.flatmap(new GenericInternalFunction(this, 1, new object[]{((Globals) globals)}));
					}
				}
				break;
				
				case 0:
				flow = MatchBranchArgument(args, env, globals);
				if (flow != KStream.theEmptyStream)
				{
					if (exp != RuleSymbols.CallXOperatorSymbol)
					{
						result = ExpandBranchTemplate(env.adjoin((Frame) (flow.getHead())), globals);
					}
					else
					{
						result = flow.flatmap(new GenericInternalFunction(this, 0, new object[]{((Globals) globals)}));
					}
				}
				break;
				
			}
			if (flow == KStream.theEmptyStream)
			{
				if (exp == RuleSymbols.CallXOperatorSymbol)
				{
					result = KStream.theEmptyStream;
				}
				else if (exp is SymbolAtom)
				{
					result = exp;
				}
				else
				{ throw new OutOfTheLanguageException(exp);}
			}
			return result;
		}
		/// <summary>
		/// Rebuilds the closure over another environment with the same id; globals is passed as
		/// null.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new RuleClosure(closureid, env, null);
		}
		/// <summary>
		/// Matches a RemSymbol form whose first argument equalp RuleStrings.UpgradedTryWithEwiTag
		/// and binds every argument after it to ContentsSymbol as one segment. With arguments tag,
		/// a, b the segment holds a and b; with only the tag it is empty. A form with no arguments,
		/// or another first argument, fails.
		/// </summary>
		[System.Serializable()]
		public class RestSegmentMatcher : SchMatcherFunc
		{
			private Environment env = null;
			public RestSegmentMatcher(Environment e)
			{
				env = e;
			}
			public Flowable MatchRestValue(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.RemSymbol)) != null)
				{
					return MatchAfterKeyword(((Compound) exp).cdr, cframe, env, globals);
				}
				else
				{ return KStream.theEmptyStream;}
			}
			public Flowable MatchAfterKeyword(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				if (!((exp == Compound.nil) || (!exp.car.equalp(RuleStrings.UpgradedTryWithEwiTag))))
				{
					exp = exp.cdr;
				}
				else
				{ return KStream.theEmptyStream;}
				return BindRestSegment(exp, exp, cframe, env, globals);
			}
			public Flowable BindRestSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
			{
				return cframe = cframe.addBinding(new Binding(RuleSymbols.ContentsSymbol, new SegmentAtom(exp, Compound.nil)));
			}
			public override Flowable match(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				return MatchRestValue(exp, cframe, env, globals);
			}
		}
		/// <summary>
		/// Matches a SeqSymbol form whose items read, in order: Step1 (any items), a
		/// VbOnErrorResumeNext form with no arguments, VoidStatements1 (comment statements),
		/// Statement (one item that is not a comment, finalizer or multiline statement),
		/// VoidStatements2 (comments), an IfSymbol form, VoidStatements3 (comments), Finalizer (an
		/// OnErrorResumeNextFinalizer item) and Step2 (all remaining items). Each method matches
		/// one piece and calls the next.
		/// </summary>
		[System.Serializable()]
		public class EllipsisMatcher : SchMatcherFunc
		{
			private Environment env = null;
			public EllipsisMatcher(Environment e)
			{
				env = e;
			}
			public Flowable MatchEllipsisValue(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.SeqSymbol)) != null)
				{
					return MatchEllipsisTail(((Compound) exp).cdr, cframe, env, globals);
				}
				else
				{ return KStream.theEmptyStream;}
			}
			public Flowable MatchEllipsisTail(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				return MatchEllipsisSegment(exp, exp, cframe, env, globals);
			}
			/// <summary>
			/// Searches for the end of Step1 from the shortest prefix up. The SegmentAtom starts
			/// empty and setEnd grows it by one item after each position where the rest fails. At
			/// the first position that works, its frames are interleaved with a deferred retry
			/// (label 7) that resumes one item further on from the frame without Step1, so later
			/// VbOnErrorResumeNext items are tried too. For items a, b, R, c with R the first such
			/// item, the first answer binds Step1 to a and b.
			/// </summary>
			public Flowable MatchEllipsisSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
			{
				Frame currentcframe = cframe;
				Flowable flow = null;
				SegmentAtom seg = new SegmentAtom(iseg, exp);
				cframe = cframe.addBinding(new Binding(RuleSymbols.Step1Symbol, seg));
				while (exp != Compound.nil ? true : false)
				{
					if ((flow = MatchEllipsisRest(exp, cframe, env, globals)) != KStream.theEmptyStream)
					{
						return flow.interleave(new GenericPromise(this, 7, new object[]{(exp), (iseg), (currentcframe), (env), (globals)}));
					}
					exp = exp.cdr;
					seg.setEnd(exp);
				}
				// Only reached with exp empty, where MatchEllipsisRest gives the empty stream.
				return MatchEllipsisRest(exp, cframe, env, globals);
			}
			/// <summary>
			/// The item at exp must be a VbOnErrorResumeNext form with no arguments; matching then
			/// continues with the items after it through label 6.
			/// </summary>
			public Flowable MatchEllipsisRest(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				if (exp != Compound.nil)
				{
					return MatchFunctorForm(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 6, new object[]{((Compound) exp.cdr), (env), (globals)}));
				}
				else
				{ return KStream.theEmptyStream;}
			}
			public Flowable MatchEllipsisBody(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				return MatchEllipsisItems(exp, exp, cframe, env, globals);
			}
			/// <summary>
			/// Collects leading comment statements into VoidStatements1 greedily, without retrying
			/// shorter runs: the first other item, or the end of the list, stops the loop and
			/// matching moves to MatchEllipsisRemainder with the frame holding the segment. A test
			/// yielding more than one frame hands over to label 5, each frame continuing at the
			/// next item.
			/// </summary>
			public Flowable MatchEllipsisItems(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
			{
				Flowable flow = null;
				Frame currentcframe = cframe;
				SegmentAtom seg = new SegmentAtom(iseg, exp);
				cframe = cframe.addBinding(new Binding(RuleSymbols.VoidStatements1Symbol, seg));
				while (exp != Compound.nil ? true : false)
				{
					if ((flow = MatchEllipsisItem(exp.car, currentcframe, env, globals)) != KStream.theEmptyStream)
					{
						exp = exp.cdr;
						if ((flow.isSingletonStream()))
						{
							currentcframe = (Frame) (flow.getHead());
						}
						else
						{
							return flow.flatmap(new GenericInternalFunction(this, 5, new object[]{(exp), (iseg), (env), (globals)}));
						}
					}
					else
					{
						return MatchEllipsisRemainder(exp, cframe, env, globals);
					}
					seg.setEnd(exp);
				}
				return MatchEllipsisRemainder(exp, cframe, env, globals);
			}
			public Flowable MatchEllipsisItem(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				if ((!AMHelper.isType(RuleSymbols.CommentStatementRuleSymbol, exp, env, globals)))
				{
					return KStream.theEmptyStream;
				}
				else
				{ return cframe;}
			}
			/// <summary>
			/// Takes the next item as Statement only when none of the three tests in
			/// MatchHeadWithInterleave finds a match; if any does, or no item is left, this path
			/// fails.
			/// </summary>
			public Flowable MatchEllipsisRemainder(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				Flowable flow = null;
				if (exp != Compound.nil)
				{
					if ((flow = MatchHeadWithInterleave(exp.car, cframe, env, globals)) == KStream.theEmptyStream)
					{
						cframe = cframe.addBinding(new Binding(RuleSymbols.StatementSymbol, exp.car));
						exp = exp.cdr;
					}
					else
					{
						return KStream.theEmptyStream;
					}
				}
				else
				{
					return KStream.theEmptyStream;
				}
				return MatchEllipsisSequence(exp, exp, cframe, env, globals);
			}
			/// <summary>
			/// Collects comment statements into VoidStatements2 the same greedy way, continuing at
			/// MatchSequenceRemainder, or through label 4 for a multi-frame result.
			/// </summary>
			public Flowable MatchEllipsisSequence(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
			{
				Flowable flow = null;
				Frame currentcframe = cframe;
				SegmentAtom seg = new SegmentAtom(iseg, exp);
				cframe = cframe.addBinding(new Binding(RuleSymbols.VoidStatements2Symbol, seg));
				while (exp != Compound.nil ? true : false)
				{
					if ((flow = MatchSequenceElement(exp.car, currentcframe, env, globals)) != KStream.theEmptyStream)
					{
						exp = exp.cdr;
						if ((flow.isSingletonStream()))
						{
							currentcframe = (Frame) (flow.getHead());
						}
						else
						{
							return flow.flatmap(new GenericInternalFunction(this, 4, new object[]{(exp), (iseg), (env), (globals)}));
						}
					}
					else
					{
						return MatchSequenceRemainder(exp, cframe, env, globals);
					}
					seg.setEnd(exp);
				}
				return MatchSequenceRemainder(exp, cframe, env, globals);
			}
			public Flowable MatchSequenceElement(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				if ((!AMHelper.isType(RuleSymbols.CommentStatementRuleSymbol, exp, env, globals)))
				{
					return KStream.theEmptyStream;
				}
				else
				{ return cframe;}
			}
			/// <summary>
			/// The item after those comments must pass MatchLeadingForm; the items after it go on
			/// to MatchRepeatedBody through label 3.
			/// </summary>
			public Flowable MatchSequenceRemainder(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				if (exp != Compound.nil)
				{
					return MatchLeadingForm(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 3, new object[]{((Compound) exp.cdr), (env), (globals)}));
				}
				else
				{ return KStream.theEmptyStream;}
			}
			public Flowable MatchRepeatedBody(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				return MatchRepeatedItems(exp, exp, cframe, env, globals);
			}
			/// <summary>
			/// Collects comment statements into VoidStatements3 the same greedy way, continuing at
			/// MatchRepeatedRemainder, or through label 2 for a multi-frame result.
			/// </summary>
			public Flowable MatchRepeatedItems(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
			{
				Flowable flow = null;
				Frame currentcframe = cframe;
				SegmentAtom seg = new SegmentAtom(iseg, exp);
				cframe = cframe.addBinding(new Binding(RuleSymbols.VoidStatements3Symbol, seg));
				while (exp != Compound.nil ? true : false)
				{
					if ((flow = MatchRepeatedElement(exp.car, currentcframe, env, globals)) != KStream.theEmptyStream)
					{
						exp = exp.cdr;
						if ((flow.isSingletonStream()))
						{
							currentcframe = (Frame) (flow.getHead());
						}
						else
						{
							return flow.flatmap(new GenericInternalFunction(this, 2, new object[]{(exp), (iseg), (env), (globals)}));
						}
					}
					else
					{
						return MatchRepeatedRemainder(exp, cframe, env, globals);
					}
					seg.setEnd(exp);
				}
				return MatchRepeatedRemainder(exp, cframe, env, globals);
			}
			public Flowable MatchRepeatedElement(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				if ((!AMHelper.isType(RuleSymbols.CommentStatementRuleSymbol, exp, env, globals)))
				{
					return KStream.theEmptyStream;
				}
				else
				{ return cframe;}
			}
			/// <summary>
			/// The next item must be of OnErrorResumeNextFinalizer type and is bound to Finalizer;
			/// every item after it goes to Step2. A missing item or another type fails the match.
			/// </summary>
			public Flowable MatchRepeatedRemainder(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				if (exp != Compound.nil)
				{
					if (AMHelper.isType(RuleSymbols.OnErrorResumeNextFinalizerSymbol, exp.car, env, globals))
					{
						cframe = cframe.addBinding(new Binding(RuleSymbols.FinalizerSymbol, exp.car));
					}
					else
					{
						return KStream.theEmptyStream;
					}
					exp = exp.cdr;
				}
				else
				{
					return KStream.theEmptyStream;
				}
				return BindRepeatedSegment(exp, exp, cframe, env, globals);
			}
			public Flowable BindRepeatedSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
			{
				return cframe = cframe.addBinding(new Binding(RuleSymbols.Step2Symbol, new SegmentAtom(exp, Compound.nil)));
			}
			public Flowable MatchLeadingForm(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.IfSymbol)) != null)
				{
					return MatchPairForm(((Compound) exp).cdr, cframe, env, globals);
				}
				else
				{ return KStream.theEmptyStream;}
			}
			/// <summary>
			/// Needs exactly two arguments, the first of ErrNonZeroRule type; only the second is
			/// bound, to ErrorHandlingCode.
			/// </summary>
			public Flowable MatchPairForm(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				if (exp.Length() == 2)
				{
					if (!AMHelper.isType(RuleSymbols.ErrNonZeroRuleSymbol, exp.car, env, globals))
					{
						return KStream.theEmptyStream;
					}
					exp = exp.cdr;
					cframe = cframe.addBinding(new Binding(RuleSymbols.ErrorHandlingCodeSymbol, exp.car));
					return cframe;
				}
				else
				{ return KStream.theEmptyStream;}
			}
			/// <summary>
			/// Combines three type tests lazily, each on the original frame: the comment test now,
			/// then through label 1 the finalizer test and through label 0 the multiline-statement
			/// test.
			/// </summary>
			public Flowable MatchHeadWithInterleave(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				Frame existing_cframe = cframe;
				Flowable flow = null;
				flow = MatchSymbolType(exp, cframe, env, globals);
				return flow.interleave(new GenericPromise(this, 1, new object[]{(exp), (existing_cframe), (env), (globals)}));
			}
			public Flowable MatchAlternateType(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				if ((!AMHelper.isType(RuleSymbols.MultilineStatementRuleSymbol, exp, env, globals)))
				{
					return KStream.theEmptyStream;
				}
				else
				{ return cframe;}
			}
			public Flowable MatchTypeOrEmpty(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				if ((!AMHelper.isType(RuleSymbols.OnErrorResumeNextFinalizerSymbol, exp, env, globals)))
				{
					return KStream.theEmptyStream;
				}
				else
				{ return cframe;}
			}
			public Flowable MatchSymbolType(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				if ((!AMHelper.isType(RuleSymbols.CommentStatementRuleSymbol, exp, env, globals)))
				{
					return KStream.theEmptyStream;
				}
				else
				{ return cframe;}
			}
			/// <summary>
			/// Matches a VbOnErrorResumeNext form only when it has no arguments at all.
			/// </summary>
			public Flowable MatchFunctorForm(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.VbOnErrorResumeNextSymbol)) != null)
				{
					return MatchEmptyOnly(((Compound) exp).cdr, cframe, env, globals);
				}
				else
				{ return KStream.theEmptyStream;}
			}
			public Flowable MatchEmptyOnly(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				if (exp == Compound.nil)
				{
					return cframe;
				}
				else
				{ return KStream.theEmptyStream;}
			}
			/// <summary>
			/// Resumption labels: 7 retries Step1 one item further on, 6 starts VoidStatements1
			/// after the VbOnErrorResumeNext item, 5, 4 and 2 continue the three comment runs, 3
			/// starts VoidStatements3 after the If form, and 1 and 0 are the deferred tests of
			/// MatchHeadWithInterleave. Labels 2 to 6 take the frame built so far from arg; 7, 1
			/// and 0 take it from state.
			/// </summary>
			public override Flowable call(int label, object[] state, Sexp arg)
			{
				Flowable result = null;
				switch (label)
				{
					case 7:
					result = MatchEllipsisSegment(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
					break;
					
					case 6:
					result = MatchEllipsisBody(((Compound) state[0]), ((Frame) arg), (Environment) state[1], (Globals) state[2]);
					break;
					
					case 5:
					result = MatchEllipsisItems(((Compound) state[0]), (Compound) state[1], (Frame) arg, (Environment) state[2], (Globals) state[3]);
					break;
					
					case 4:
					result = MatchEllipsisSequence(((Compound) state[0]), (Compound) state[1], (Frame) arg, (Environment) state[2], (Globals) state[3]);
					break;
					
					case 3:
					result = MatchRepeatedBody(((Compound) state[0]), ((Frame) arg), (Environment) state[1], (Globals) state[2]);
					break;
					
					case 2:
					result = MatchRepeatedItems(((Compound) state[0]), (Compound) state[1], (Frame) arg, (Environment) state[2], (Globals) state[3]);
					break;
					
					case 1:
					result = MatchTypeOrEmpty((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]).interleave(new GenericPromise(this, 0, new object[]{(Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]}));
					break;
					
					case 0:
					result = MatchAlternateType((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
					break;
					
				}
				return result;
			}
			public override Flowable match(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				return MatchEllipsisValue(exp, cframe, env, globals);
			}
		}
		/// <summary>
		/// Matches a SeqSymbol form with the same outline as EllipsisMatcher up to Statement, then
		/// AspSpecialTags (a run of AspSpecialTagRule items), VoidStatements2 (comments), Finalizer
		/// (an OnErrorResumeNextFinalizer item) and Step2 (all remaining items); there is no If
		/// form and no third comment run.
		/// </summary>
		[System.Serializable()]
		public class TailMatcher : SchMatcherFunc
		{
			private Environment env = null;
			public TailMatcher(Environment e)
			{
				env = e;
			}
			public Flowable MatchTailValue(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.SeqSymbol)) != null)
				{
					return MatchTailBody(((Compound) exp).cdr, cframe, env, globals);
				}
				else
				{ return KStream.theEmptyStream;}
			}
			public Flowable MatchTailBody(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				return MatchTailItems(exp, exp, cframe, env, globals);
			}
			/// <summary>
			/// Shortest-first search for Step1, as in EllipsisMatcher.MatchEllipsisSegment, with
			/// the deferred retry one item further on under label 6.
			/// </summary>
			public Flowable MatchTailItems(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
			{
				Frame currentcframe = cframe;
				Flowable flow = null;
				SegmentAtom seg = new SegmentAtom(iseg, exp);
				cframe = cframe.addBinding(new Binding(RuleSymbols.Step1Symbol, seg));
				while (exp != Compound.nil ? true : false)
				{
					if ((flow = MatchTailRest(exp, cframe, env, globals)) != KStream.theEmptyStream)
					{
						return flow.interleave(new GenericPromise(this, 6, new object[]{(exp), (iseg), (currentcframe), (env), (globals)}));
					}
					exp = exp.cdr;
					seg.setEnd(exp);
				}
				return MatchTailRest(exp, cframe, env, globals);
			}
			/// <summary>
			/// The item at exp must be a VbOnErrorResumeNext form with no arguments; the items
			/// after it go on through label 5.
			/// </summary>
			public Flowable MatchTailRest(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				if (exp != Compound.nil)
				{
					return MatchTailFunctor(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 5, new object[]{((Compound) exp.cdr), (env), (globals)}));
				}
				else
				{ return KStream.theEmptyStream;}
			}
			public Flowable MatchTailStart(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				return MatchTailSequence(exp, exp, cframe, env, globals);
			}
			public Flowable MatchTailSequence(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
			{
				Flowable flow = null;
				Frame currentcframe = cframe;
				SegmentAtom seg = new SegmentAtom(iseg, exp);
				cframe = cframe.addBinding(new Binding(RuleSymbols.VoidStatements1Symbol, seg));
				while (exp != Compound.nil ? true : false)
				{
					if ((flow = MatchTailElement(exp.car, currentcframe, env, globals)) != KStream.theEmptyStream)
					{
						exp = exp.cdr;
						if ((flow.isSingletonStream()))
						{
							currentcframe = (Frame) (flow.getHead());
						}
						else
						{
							return flow.flatmap(new GenericInternalFunction(this, 4, new object[]{(exp), (iseg), (env), (globals)}));
						}
					}
					else
					{
						return MatchTailSegment(exp, cframe, env, globals);
					}
					seg.setEnd(exp);
				}
				return MatchTailSegment(exp, cframe, env, globals);
			}
			public Flowable MatchTailElement(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				if ((!AMHelper.isType(RuleSymbols.CommentStatementRuleSymbol, exp, env, globals)))
				{
					return KStream.theEmptyStream;
				}
				else
				{ return cframe;}
			}
			/// <summary>
			/// Takes the next item as Statement only when none of the three tests in MatchTailHead
			/// finds a match; if any does, or no item is left, this path fails.
			/// </summary>
			public Flowable MatchTailSegment(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				Flowable flow = null;
				if (exp != Compound.nil)
				{
					if ((flow = MatchTailHead(exp.car, cframe, env, globals)) == KStream.theEmptyStream)
					{
						cframe = cframe.addBinding(new Binding(RuleSymbols.StatementSymbol, exp.car));
						exp = exp.cdr;
					}
					else
					{
						return KStream.theEmptyStream;
					}
				}
				else
				{
					return KStream.theEmptyStream;
				}
				return MatchTailGroup(exp, exp, cframe, env, globals);
			}
			/// <summary>
			/// Greedy run of AspSpecialTagRule items bound to AspSpecialTags; an empty run is
			/// allowed, and the first other item, or the end, moves matching on to MatchTailEnd.
			/// Label 3 handles a multi-frame result.
			/// </summary>
			public Flowable MatchTailGroup(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
			{
				Flowable flow = null;
				Frame currentcframe = cframe;
				SegmentAtom seg = new SegmentAtom(iseg, exp);
				cframe = cframe.addBinding(new Binding(RuleSymbols.AspSpecialTagsSymbol, seg));
				while (exp != Compound.nil ? true : false)
				{
					if ((flow = MatchTailGroupType(exp.car, currentcframe, env, globals)) != KStream.theEmptyStream)
					{
						exp = exp.cdr;
						if ((flow.isSingletonStream()))
						{
							currentcframe = (Frame) (flow.getHead());
						}
						else
						{
							return flow.flatmap(new GenericInternalFunction(this, 3, new object[]{(exp), (iseg), (env), (globals)}));
						}
					}
					else
					{
						return MatchTailEnd(exp, cframe, env, globals);
					}
					seg.setEnd(exp);
				}
				return MatchTailEnd(exp, cframe, env, globals);
			}
			public Flowable MatchTailGroupType(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				if ((!AMHelper.isType(RuleSymbols.AspSpecialTagRuleSymbol, exp, env, globals)))
				{
					return KStream.theEmptyStream;
				}
				else
				{ return cframe;}
			}
			public Flowable MatchTailEnd(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				return MatchTailGroupItems(exp, exp, cframe, env, globals);
			}
			/// <summary>
			/// Greedy run of comment statements bound to VoidStatements2, continuing at
			/// MatchTailGroupRemainder, or through label 2 for a multi-frame result.
			/// </summary>
			public Flowable MatchTailGroupItems(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
			{
				Flowable flow = null;
				Frame currentcframe = cframe;
				SegmentAtom seg = new SegmentAtom(iseg, exp);
				cframe = cframe.addBinding(new Binding(RuleSymbols.VoidStatements2Symbol, seg));
				while (exp != Compound.nil ? true : false)
				{
					if ((flow = MatchTailGroupItem(exp.car, currentcframe, env, globals)) != KStream.theEmptyStream)
					{
						exp = exp.cdr;
						if ((flow.isSingletonStream()))
						{
							currentcframe = (Frame) (flow.getHead());
						}
						else
						{
							return flow.flatmap(new GenericInternalFunction(this, 2, new object[]{(exp), (iseg), (env), (globals)}));
						}
					}
					else
					{
						return MatchTailGroupRemainder(exp, cframe, env, globals);
					}
					seg.setEnd(exp);
				}
				return MatchTailGroupRemainder(exp, cframe, env, globals);
			}
			public Flowable MatchTailGroupItem(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				if ((!AMHelper.isType(RuleSymbols.CommentStatementRuleSymbol, exp, env, globals)))
				{
					return KStream.theEmptyStream;
				}
				else
				{ return cframe;}
			}
			/// <summary>
			/// The next item must be of OnErrorResumeNextFinalizer type and is bound to Finalizer;
			/// the items after it become Step2.
			/// </summary>
			public Flowable MatchTailGroupRemainder(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				if (exp != Compound.nil)
				{
					if (AMHelper.isType(RuleSymbols.OnErrorResumeNextFinalizerSymbol, exp.car, env, globals))
					{
						cframe = cframe.addBinding(new Binding(RuleSymbols.FinalizerSymbol, exp.car));
					}
					else
					{
						return KStream.theEmptyStream;
					}
					exp = exp.cdr;
				}
				else
				{
					return KStream.theEmptyStream;
				}
				return BindTailGroup(exp, exp, cframe, env, globals);
			}
			public Flowable BindTailGroup(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
			{
				return cframe = cframe.addBinding(new Binding(RuleSymbols.Step2Symbol, new SegmentAtom(exp, Compound.nil)));
			}
			/// <summary>
			/// Chains the comment test with, through labels 1 and 0, the finalizer and
			/// multiline-statement tests, all on the original frame.
			/// </summary>
			public Flowable MatchTailHead(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				Frame existing_cframe = cframe;
				Flowable flow = null;
				flow = MatchTailSymbolType(exp, cframe, env, globals);
				return flow.interleave(new GenericPromise(this, 1, new object[]{(exp), (existing_cframe), (env), (globals)}));
			}
			public Flowable MatchTailListType(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				if ((!AMHelper.isType(RuleSymbols.MultilineStatementRuleSymbol, exp, env, globals)))
				{
					return KStream.theEmptyStream;
				}
				else
				{ return cframe;}
			}
			public Flowable MatchTailListCheck(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				if ((!AMHelper.isType(RuleSymbols.OnErrorResumeNextFinalizerSymbol, exp, env, globals)))
				{
					return KStream.theEmptyStream;
				}
				else
				{ return cframe;}
			}
			public Flowable MatchTailSymbolType(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				if ((!AMHelper.isType(RuleSymbols.CommentStatementRuleSymbol, exp, env, globals)))
				{
					return KStream.theEmptyStream;
				}
				else
				{ return cframe;}
			}
			public Flowable MatchTailFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.VbOnErrorResumeNextSymbol)) != null)
				{
					return MatchTailEmptyOnly(((Compound) exp).cdr, cframe, env, globals);
				}
				else
				{ return KStream.theEmptyStream;}
			}
			public Flowable MatchTailEmptyOnly(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				if (exp == Compound.nil)
				{
					return cframe;
				}
				else
				{ return KStream.theEmptyStream;}
			}
			/// <summary>
			/// Resumption labels: 6 retries Step1 one item further on, 5 starts VoidStatements1
			/// after the VbOnErrorResumeNext item, 4, 3 and 2 continue the comment, special-tag and
			/// second comment runs with the frame from arg, and 1 and 0 are the deferred tests of
			/// MatchTailHead.
			/// </summary>
			public override Flowable call(int label, object[] state, Sexp arg)
			{
				Flowable result = null;
				switch (label)
				{
					case 6:
					result = MatchTailItems(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
					break;
					
					case 5:
					result = MatchTailStart(((Compound) state[0]), ((Frame) arg), (Environment) state[1], (Globals) state[2]);
					break;
					
					case 4:
					result = MatchTailSequence(((Compound) state[0]), (Compound) state[1], (Frame) arg, (Environment) state[2], (Globals) state[3]);
					break;
					
					case 3:
					result = MatchTailGroup(((Compound) state[0]), (Compound) state[1], (Frame) arg, (Environment) state[2], (Globals) state[3]);
					break;
					
					case 2:
					result = MatchTailGroupItems(((Compound) state[0]), (Compound) state[1], (Frame) arg, (Environment) state[2], (Globals) state[3]);
					break;
					
					case 1:
					result = MatchTailListCheck((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]).interleave(new GenericPromise(this, 0, new object[]{(Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]}));
					break;
					
					case 0:
					result = MatchTailListType((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
					break;
					
				}
				return result;
			}
			public override Flowable match(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				return MatchTailValue(exp, cframe, env, globals);
			}
		}
	}
}
