/*
 * A rule closure whose closureid picks one of four behaviours: two answer TRUE when the single
 * argument is a VbGoto form or a LabelKeyword form, one answers FALSE for any single argument, and
 * one recognises a Seq form and rewrites it into a retry loop around a try/catch. apply matches
 * the one-element argument list with a nested matcher, adjoins the resulting frame to the
 * closure's environment and runs a body method on it. Matchers return streams of frames, and
 * backtracking resumes through call, which maps integer labels to the method and saved state
 * captured in GenericInternalFunction or GenericPromise objects.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_PoFsspsUpUszDbudi_mtq
{
	/// <summary>
	/// Each instance is fixed to one behaviour by closureid; the captured environment comes from
	/// the ClosureAtom base and receives the frames produced by matching.
	/// </summary>
	[System.Serializable()]
	public class GroupStream : ClosureAtom
	{
		/// <summary>
		/// Used by closureid 3: runs the EllipsisPatternMatcher over the sole argument and feeds
		/// every resulting frame through a SchMatcherInternalFunction built from the same matcher
		/// and the Sch symbol.
		/// </summary>
		public Flowable MatchAndArgs(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			// The argument list must hold exactly one element; nil or a list of two or more yields
			// the empty stream, which apply treats as no match.
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				return new MatchSchArgs().apply(new SchMatcherFuncList(new GroupStream.EllipsisPatternMatcher(env), null), exp.car, cframe, env, globals).flatmap(new SchMatcherInternalFunction(RuleSymbols.Sch, new SchMatcherFuncList(new GroupStream.EllipsisPatternMatcher(env), null), exp.car, env));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Body for closureid 3: reached only after a match, so it answers TRUE regardless of the
		/// bindings in env.
		/// </summary>
		public Flowable AndTrue(Environment env, Globals globals)
		{
			return Globals.TRUE;
		}
		/// <summary>
		/// Same shape as MatchAndArgs but with RestPatternMatcher, so the sole argument must be a
		/// LabelKeyword form; used by closureid 2.
		/// </summary>
		public Flowable MatchOrArgs(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				return new MatchSchArgs().apply(new SchMatcherFuncList(new GroupStream.RestPatternMatcher(env), null), exp.car, cframe, env, globals).flatmap(new SchMatcherInternalFunction(RuleSymbols.Sch, new SchMatcherFuncList(new GroupStream.RestPatternMatcher(env), null), exp.car, env));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable OrTrue(Environment env, Globals globals)
		{
			return Globals.TRUE;
		}
		/// <summary>
		/// Used by closureid 1: any single argument matches and yields the empty frame, with no
		/// pattern applied.
		/// </summary>
		public Flowable MatchEmptyArgs(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Body for closureid 1, so every one-element argument list evaluates to FALSE.
		/// </summary>
		public Flowable FalseResult(Environment env, Globals globals)
		{
			return Globals.FALSE;
		}
		/// <summary>
		/// Used by closureid 0: ListPatternMatcher splits the sole Seq argument into the named code
		/// segments that BindDefinitions later looks up.
		/// </summary>
		public Flowable MatchDefineArgs(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				return new MatchSchArgs().apply(new SchMatcherFuncList(new GroupStream.ListPatternMatcher(env), null), exp.car, cframe, env, globals).flatmap(new SchMatcherInternalFunction(RuleSymbols.Sch, new SchMatcherFuncList(new GroupStream.ListPatternMatcher(env), null), exp.car, env));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Builds the rewritten form from the bindings made by ListPatternMatcher. The four
		/// defineVariable calls must run first, because the final expression looks up InitFlagName,
		/// RetryFlagName, HasInitCode and ModifiedTryCode. The result is a Seq that defines a retry
		/// flag, and an init flag only when HasInitCode is TRUE, both set to TRUE. It continues
		/// with the declarations extracted from InitCode, then PreCode, then a While loop on the
		/// retry flag that clears the flag and runs a try/catch; the whole Seq is passed through
		/// Caret and OnErrorToTryCatch.
		/// </summary>
		public Flowable BindDefinitions(Environment env, Globals globals)
		{
			// Asks GenerateNewName for a fresh name built from InitFlagKey. The argument compound
			// is created once and cached in ErrorToTryCatchAtoms.RuleCompoundTwo, so later calls
			// reuse the same object.
			env.defineVariable(RuleSymbols.InitFlagName, (env.lookupVariable(RuleSymbols.GenerateNewName)).apply(ErrorToTryCatchAtoms.RuleCompoundTwo != null ? ErrorToTryCatchAtoms.RuleCompoundTwo : (ErrorToTryCatchAtoms.RuleCompoundTwo = new Compound(ErrorToTryCatchAtoms.InitFlagKey, (Compound)Compound.nil)), null, globals)).forceAllSolutions();
			// Same as the init flag, but built from RetryFlagKey and cached in RuleCompoundOne.
			env.defineVariable(RuleSymbols.RetryFlagName, (env.lookupVariable(RuleSymbols.GenerateNewName)).apply(ErrorToTryCatchAtoms.RuleCompoundOne != null ? ErrorToTryCatchAtoms.RuleCompoundOne : (ErrorToTryCatchAtoms.RuleCompoundOne = new Compound(ErrorToTryCatchAtoms.RetryFlagKey, (Compound)Compound.nil)), null, globals)).forceAllSolutions();
			// The value is inverted: TestMatch gives TRUE when InitCode is empty or holds only
			// comment statements, so HasInitCode is TRUE exactly when InitCode has a non-comment
			// item, or is not a segment at all.
			env.defineVariable(RuleSymbols.HasInitCode, (((((TestMatch(env, globals).getHead() != Globals.FALSE) ? Globals.FALSE : Globals.TRUE))))).forceAllSolutions();
			// ChangeGotosInTryCode receives the list (ErrorLabel TryCode); its result is the try
			// body that the loop below emits.
			env.defineVariable(RuleSymbols.ModifiedTryCode, (env.lookupVariable(RuleSymbols.ChangeGotosInTryCode)).apply((env.lookupVariable(RuleSymbols.ErrorLabel)).crossCons((env.lookupVariable(RuleSymbols.TryCode)).crossCons((Flowable)Compound.nil))
			, null, globals)).forceAllSolutions();
			// Inside the try block, when HasInitCode is FALSE, InitCode is emitted unchanged.
			// Otherwise it becomes an If on the init flag that first sets the flag FALSE and then
			// runs InitCode with its declarations removed, so that code runs only on the first
			// pass of the loop. ModifiedTryCode and BlockFinalizer follow. The catch holds
			// CommentStatements followed by ReplaceResumeWithRetryFlag applied to (RetryFlagName
			// RetryLabel CatchCode).
			return (env.lookupVariable(RuleSymbols.OnErrorToTryCatch)).apply(env.lookupVariable(RuleSymbols.Caret).apply((env.lookupVariable(RuleSymbols.Sch)).crossCons((env.lookupVariable(RuleSymbols.Seq)).apply((env.lookupVariable(RuleSymbols.DefList)).apply((env.lookupVariable(RuleSymbols.Segment)).apply(Compound.nil, null, globals).crossCons((env.lookupVariable(RuleSymbols.Segment)).apply((((env.lookupVariable(RuleSymbols.HasInitCode).getHead() == Globals.FALSE) ? (env.lookupVariable(RuleSymbols.Segment)).apply(Compound.nil, null, globals) : (env.lookupVariable(RuleSymbols.Segment)).apply((env.lookupVariable(RuleSymbols.Def)).apply((env.lookupVariable(RuleSymbols.InitFlagName)).crossCons((env.lookupVariable(RuleSymbols.BooleanSymbol)).apply(Compound.nil, null, globals).crossCons((Globals.TRUE).crossCons((Flowable)Compound.nil)))
			, null, globals).crossCons((Flowable)Compound.nil)
			, null, globals))).crossAppend((env.lookupVariable(RuleSymbols.Def)).apply((env.lookupVariable(RuleSymbols.RetryFlagName)).crossCons((env.lookupVariable(RuleSymbols.BooleanSymbol)).apply(Compound.nil, null, globals).crossCons((Globals.TRUE).crossCons((Flowable)Compound.nil)))
			, null, globals).crossCons((Flowable)Compound.nil))
			, null, globals).crossCons((Flowable)Compound.nil))
			, null, globals).crossCons(
			(env.lookupVariable(RuleSymbols.ExtractVariableDeclarationsFromInitCode)).apply((env.lookupVariable(RuleSymbols.InitCode)).crossCons((Flowable)Compound.nil)
			, null, globals).crossAppend((env.lookupVariable(RuleSymbols.PreCode)).crossAppend((env.lookupVariable(RuleSymbols.While)).apply((env.lookupVariable(RuleSymbols.Id)).apply((env.lookupVariable(RuleSymbols.RetryFlagName)).crossCons((Flowable)Compound.nil)
			, null, globals).crossCons((env.lookupVariable(RuleSymbols.Seq)).apply((env.lookupVariable(RuleSymbols.Assign)).apply((env.lookupVariable(RuleSymbols.Id)).apply((env.lookupVariable(RuleSymbols.RetryFlagName)).crossCons((Flowable)Compound.nil)
			, null, globals).crossCons((Globals.FALSE).crossCons((Flowable)Compound.nil))
			, null, globals).crossCons((env.lookupVariable(RuleSymbols.TryKeyword)).apply((env.lookupVariable(RuleSymbols.Seq)).apply((((env.lookupVariable(RuleSymbols.HasInitCode).getHead() == Globals.FALSE) ? env.lookupVariable(RuleSymbols.InitCode) : (env.lookupVariable(RuleSymbols.Segment)).apply((env.lookupVariable(RuleSymbols.If)).apply((env.lookupVariable(RuleSymbols.Id)).apply((env.lookupVariable(RuleSymbols.InitFlagName)).crossCons((Flowable)Compound.nil)
			, null, globals).crossCons((env.lookupVariable(RuleSymbols.Seq)).apply((env.lookupVariable(RuleSymbols.Assign)).apply((env.lookupVariable(RuleSymbols.Id)).apply((env.lookupVariable(RuleSymbols.InitFlagName)).crossCons((Flowable)Compound.nil)
			, null, globals).crossCons((Globals.FALSE).crossCons((Flowable)Compound.nil))
			, null, globals).crossCons((env.lookupVariable(RuleSymbols.RemoveVariableDeclarationsFromInitCode)).apply((env.lookupVariable(RuleSymbols.InitCode)).crossCons((Flowable)Compound.nil)
			, null, globals).crossAppend((Flowable)Compound.nil))
			, null, globals).crossCons((Flowable)Compound.nil))
			, null, globals).crossCons((Flowable)Compound.nil)
			, null, globals))).crossAppend((env.lookupVariable(RuleSymbols.ModifiedTryCode)).crossAppend((env.lookupVariable(RuleSymbols.BlockFinalizer)).crossCons((Flowable)Compound.nil)))
			, null, globals).crossCons((env.lookupVariable(RuleSymbols.CatchesKeyword)).apply((env.lookupVariable(RuleSymbols.Catch)).apply((env.lookupVariable(RuleSymbols.Seq)).apply((env.lookupVariable(RuleSymbols.CommentStatements)).crossAppend((env.lookupVariable(RuleSymbols.ReplaceResumeWithRetryFlag)).apply((env.lookupVariable(RuleSymbols.RetryFlagName)).crossCons((env.lookupVariable(RuleSymbols.RetryLabel)).crossCons((env.lookupVariable(RuleSymbols.CatchCode)).crossCons((Flowable)Compound.nil)))
			, null, globals).crossAppend((Flowable)Compound.nil))
			, null, globals).crossCons((Flowable)Compound.nil)
			, null, globals).crossCons((Flowable)Compound.nil)
			, null, globals).crossCons((Flowable)Compound.nil))
			, null, globals).crossCons((Flowable)Compound.nil))
			, null, globals).crossCons((Flowable)Compound.nil))
			, null, globals).crossCons((Flowable)Compound.nil))))
			, null, globals).crossCons((Flowable)Compound.nil))
			, null, globals).crossCons((Flowable)Compound.nil)
			, null, globals);
		}
		/// <summary>
		/// Tests whether the InitCode binding is a segment whose items are all comment statements;
		/// an empty segment counts as TRUE.
		/// </summary>
		public Flowable TestMatch(Environment env, Globals globals)
		{
			Sexp val = env.lookupVariable(RuleSymbols.InitCode).getHead();
			Flowable result = null;
			Frame cframe = PairFrame.nil;
			// Only emptiness of the match stream matters here; the frame it carries is discarded.
			if ((result = (((MatchSegmentValue(val, cframe, env, globals))))) != KStream.theEmptyStream)
			{
				return Globals.TRUE;
			}
			else
			{
				cframe = PairFrame.nil;
				return Globals.FALSE;
			}
		}
		/// <summary>
		/// A value that is not a SegmentAtom fails at once, so TestMatch gives FALSE for it.
		/// </summary>
		public Flowable MatchSegmentValue(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is SegmentAtom)
			{
				return MatchSegmentCompound((((SegmentAtom) exp)).segmentValue(), cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchSegmentCompound(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchCompoundSequence(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Walks the list one item at a time, keeping the current frame as long as each item is a
		/// comment statement. The first other item ends the walk, and MatchEndOfSequence then fails
		/// because the list is not exhausted. iseg is carried along only so that a resumed walk
		/// gets the same arguments.
		/// </summary>
		public Flowable MatchCompoundSequence(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Flowable result = null;
			while (exp != Compound.nil)
			{
				if ((result = (((MatchHeadItem(exp.car, cframe, env, globals))))) != KStream.theEmptyStream)
				{
					exp = exp.cdr;
					// A single frame is threaded through the loop directly; several frames fork
					// the walk, and each one resumes the rest of the list through call label 0.
					if (result.isSingletonStream())
					{
						cframe = (Frame) result.getHead();
					}
					else
					{
						return result.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object []{exp, iseg, env, globals}));
					}
				}
				else
				{
					return MatchEndOfSequence(exp, cframe, env, globals);
				}
			}
			return MatchEndOfSequence(exp, cframe, env, globals);
		}
		/// <summary>
		/// Succeeds with the frame unchanged when the item has type RCommentStatement, and fails
		/// otherwise.
		/// </summary>
		public Flowable MatchHeadItem(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!AMHelper.isType(RuleSymbols.RCommentStatement, exp, env, globals))
			{
				return KStream.theEmptyStream;
			}
			else
			{
				return cframe;
			}
		}
		/// <summary>
		/// Succeeds only when the whole list was consumed.
		/// </summary>
		public Flowable MatchEndOfSequence(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Continuation dispatcher for streams started in this class. Labels 3, 2 and 1 adjoin the
		/// frame carried by arg to the closure's environment and run the body for closureid 3, 2
		/// and 0; label 0 resumes MatchCompoundSequence with the saved list, segment start,
		/// environment and globals.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable result = null;
			switch (label)
			{
				case 3 : 
					// The adjoined environment is first stored in the shared static
					// InternalFunction.addjoinresult and then passed on as the body's environment.
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					result = AndTrue(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				
				case 2 : 
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					result = OrTrue(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				
				case 1 : 
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					result = BindDefinitions(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				
				case 0 : 
					result = MatchCompoundSequence((Compound) state[0], (Compound) state[1], (Frame) arg, (Environment) state[2], (Globals) state[3]);
					break;
				
			}
			return result;
		}
		/// <summary>
		/// Selects the branch in apply: 3 goto test, 2 label test, 1 constant FALSE, 0 Seq rewrite.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// globals is not kept; getcopy passes null for it.
		/// </summary>
		public GroupStream(int cid, Environment env, Globals globals) : base(env)
		{
			closureid = cid;
		}
		/// <summary>
		/// args is the argument list and exp the calling expression. A match runs the body once on
		/// its first frame, except when exp is CallXOperator, where every frame is mapped through
		/// call so that all solutions are produced. Closureid 1 has no CallXOperator branch and
		/// always uses the first frame.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			Flowable func = null;
			switch (closureid)
			{
				case 3 : 
					func = MatchAndArgs(args, env, globals);
					if (func != KStream.theEmptyStream)
					{
						if (exp != RuleSymbols.CallXOperator)
						{
							result = AndTrue(env.adjoin((Frame) func.getHead()), globals);
						}
						else
						{
							// Label 3 here matches case 3 in call; closureid 0 below uses label 1,
							// because call's label 0 is reserved for resuming
							// MatchCompoundSequence.
							result = func.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, new object []{globals}));
						}
					}
					break;
				
				case 2 : 
					func = MatchOrArgs(args, env, globals);
					if (func != KStream.theEmptyStream)
					{
						if (exp != RuleSymbols.CallXOperator)
						{
							result = OrTrue(env.adjoin((Frame) func.getHead()), globals);
						}
						else
						{
							result = func.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, new object []{globals}));
						}
					}
					break;
				
				case 1 : 
					func = MatchEmptyArgs(args, env, globals);
					if (func != KStream.theEmptyStream)
					{
						result = FalseResult(env.adjoin((Frame) func.getHead()), globals);
					}
					break;
				
				case 0 : 
					func = MatchDefineArgs(args, env, globals);
					if (func != KStream.theEmptyStream)
					{
						if (exp != RuleSymbols.CallXOperator)
						{
							result = BindDefinitions(env.adjoin((Frame) func.getHead()), globals);
						}
						else
						{
							result = func.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object []{globals}));
						}
					}
					break;
				
			}
			// On no match: under CallXOperator the result is the empty stream, a symbol expression
			// is returned unchanged, and any other expression raises OutOfTheLanguageException.
			if (func == KStream.theEmptyStream)
			{
				if (exp == RuleSymbols.CallXOperator)
				{
					result = KStream.theEmptyStream;
				}
				else if (exp is SymbolAtom)
				{
					result = exp;
				}
				else
				{
					throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
				}
			}
			return result;
		}
		/// <summary>
		/// Copies keep the same behaviour but bind to the given environment.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new GroupStream(closureid, env, null);
		}
		/// <summary>
		/// Accepts a VbGoto form and binds Rest to a segment holding all of that form's arguments.
		/// </summary>
		[System.Serializable()]
		public  class EllipsisPatternMatcher : SchMatcherFunc
		{
			private Environment env = null;
			public EllipsisPatternMatcher(Environment e)
			{
				env = e;
			}
			public Flowable MatchEllipsisPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				// wfeFunctorCheckExpression returns a value other than null only for a compound
				// headed by the given functor; the cdr is then the form's argument list.
				if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.VbGoto)) != null)
				{
					return BindEllipsisSegment((((Compound) exp)).cdr, cframe, env, globals);
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			public Flowable BindEllipsisSegment(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				return AddEllipsisBinding(exp, exp, cframe, env, globals);
			}
			/// <summary>
			/// Always succeeds; the segment runs from exp to the end of the list, so an empty
			/// argument list binds an empty segment.
			/// </summary>
			public Flowable AddEllipsisBinding(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
			{
				return cframe = cframe.addBinding(new Binding(RuleSymbols.Rest, new SegmentAtom(exp, Compound.nil)));
			}
			public  override Flowable match(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				return MatchEllipsisPattern(exp, cframe, env, globals);
			}
		}
		/// <summary>
		/// Like EllipsisPatternMatcher, but accepts a LabelKeyword form; its arguments are bound to
		/// Rest.
		/// </summary>
		[System.Serializable()]
		public class RestPatternMatcher : SchMatcherFunc
		{
			private Environment env = null;
			public RestPatternMatcher(Environment e)
			{
				env = e;
			}
			public Flowable MatchRestPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.LabelKeyword)) != null)
				{
					return BindRestSegment((((Compound) exp)).cdr, cframe, env, globals);
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			public Flowable BindRestSegment(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				return AddRestBinding(exp, exp, cframe, env, globals);
			}
			public Flowable AddRestBinding(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
			{
				return cframe = cframe.addBinding(new Binding(RuleSymbols.Rest, new SegmentAtom(exp, Compound.nil)));
			}
			public  override Flowable match(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				return MatchRestPattern(exp, cframe, env, globals);
			}
		}
		/// <summary>
		/// Matches a Seq form shaped as PreCode..., (VbOnErrorGoto E), InitCode..., (LabelKeyword
		/// R), TryCode..., a block finalizer, comment statements, (LabelKeyword E), CatchCode....
		/// For example, the items a, OnErrorGoto(E), b, Label(R), c, fin, cm, Label(E), d bind
		/// PreCode=[a], ErrorLabel=E, InitCode=[b], RetryLabel=R, TryCode=[c], BlockFinalizer=fin,
		/// CommentStatements=[cm] and CatchCode=[d]. Each candidate frame is then filtered through
		/// CheckFormShape.
		/// </summary>
		[System.Serializable()]
		public class ListPatternMatcher : SchMatcherFunc
		{
			private Environment env = null;
			public ListPatternMatcher(Environment e)
			{
				env = e;
			}
			/// <summary>
			/// Gives FALSE, rejecting the frame, when TreatResumesAsGotos is set, when CatchCode
			/// never references RetryLabel, when RetryLabel is referenced in PreCode, InitCode or
			/// TryCode, or when ErrorLabel is referenced in PreCode, InitCode or CatchCode. It also
			/// gives FALSE when IsConflictiveTryBlock holds for PreCode or InitCode (with
			/// EmptyAtom), for TryCode with ErrorLabel, or for CatchCode with RetryLabel. Otherwise
			/// the answer is DoesCatchCodeHaveRetry(RetryLabel, CatchCode). The || chain stops at
			/// the first failing test, so later rule calls are skipped.
			/// </summary>
			public Flowable CheckFormShape(Environment env, Globals globals)
			{
				return ((((((((env.lookupVariable(RuleSymbols.TreatResumesAsGotos).getHead() != Globals.FALSE)
				|| ((env.lookupVariable(RuleSymbols.ReferencesLabel)).apply((env.lookupVariable(RuleSymbols.RetryLabel)).crossCons((env.lookupVariable(RuleSymbols.CatchCode)).crossCons((Flowable)Compound.nil))
				, null, globals).getHead() == Globals.FALSE))
				|| ((env.lookupVariable(RuleSymbols.ReferencesLabel)).apply((env.lookupVariable(RuleSymbols.RetryLabel)).crossCons((env.lookupVariable(RuleSymbols.Bag)).apply((env.lookupVariable(RuleSymbols.PreCode)).crossCons((env.lookupVariable(RuleSymbols.InitCode)).crossCons((env.lookupVariable(RuleSymbols.TryCode)).crossCons((Flowable)Compound.nil)))
				, null, globals).crossCons((Flowable)Compound.nil))
				, null, globals).getHead() != Globals.FALSE))
				|| ((env.lookupVariable(RuleSymbols.ReferencesLabel)).apply((env.lookupVariable(RuleSymbols.ErrorLabel)).crossCons((env.lookupVariable(RuleSymbols.Bag)).apply((env.lookupVariable(RuleSymbols.PreCode)).crossCons((env.lookupVariable(RuleSymbols.InitCode)).crossCons((env.lookupVariable(RuleSymbols.CatchCode)).crossCons((Flowable)Compound.nil)))
				, null, globals).crossCons((Flowable)Compound.nil))
				, null, globals).getHead() != Globals.FALSE))
				|| ((env.lookupVariable(RuleSymbols.IsConflictiveTryBlock)).apply((((Sexp)(ErrorToTryCatchAtoms.EmptyAtom)).crossCons((env.lookupVariable(RuleSymbols.PreCode)).crossCons((Flowable)Compound.nil)))
				, null, globals).getHead() != Globals.FALSE))
				|| ((env.lookupVariable(RuleSymbols.IsConflictiveTryBlock)).apply((((Sexp)(ErrorToTryCatchAtoms.EmptyAtom)).crossCons((env.lookupVariable(RuleSymbols.InitCode)).crossCons((Flowable)Compound.nil)))
				, null, globals).getHead() != Globals.FALSE))
				|| ((env.lookupVariable(RuleSymbols.IsConflictiveTryBlock)).apply((env.lookupVariable(RuleSymbols.ErrorLabel)).crossCons((env.lookupVariable(RuleSymbols.TryCode)).crossCons((Flowable)Compound.nil))
				, null, globals).getHead() != Globals.FALSE))
				|| ((env.lookupVariable(RuleSymbols.IsConflictiveTryBlock)).apply((env.lookupVariable(RuleSymbols.RetryLabel)).crossCons((env.lookupVariable(RuleSymbols.CatchCode)).crossCons((Flowable)Compound.nil))
				, null, globals).getHead() != Globals.FALSE)) ? Globals.FALSE : (env.lookupVariable(RuleSymbols.DoesCatchCodeHaveRetry)).apply((env.lookupVariable(RuleSymbols.RetryLabel)).crossCons((env.lookupVariable(RuleSymbols.CatchCode)).crossCons((Flowable)Compound.nil))
				, null, globals)
				;
			}
			public Flowable MatchListPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				return MatchPatternItem(exp, cframe, env, globals);
			}
			/// <summary>
			/// Anything other than a Seq compound fails; the Seq's items go on to the split search.
			/// </summary>
			public Flowable MatchPatternItem(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.Seq)) != null)
				{
					return MatchPatternTail((((Compound) exp)).cdr, cframe, env, globals);
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			public Flowable MatchPatternTail(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				return MatchPatternSequence(exp, exp, cframe, env, globals);
			}
			/// <summary>
			/// Searches for the split between PreCode and the on-error-goto. PreCode is bound to a
			/// mutable segment from iseg up to exp, and setEnd widens that same bound object by one
			/// item per failed attempt. cIseg keeps the frame from before the binding, so a resumed
			/// search can bind PreCode afresh.
			/// </summary>
			public Flowable MatchPatternSequence(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
			{
				Frame cIseg = cframe;
				Flowable func = null;
				SegmentAtom iexp = new SegmentAtom(iseg, exp);
				cframe = cframe.addBinding(new Binding(RuleSymbols.PreCode, iexp));
				while (exp != Compound.nil)
				{
					if ((func = (((MatchRemainingPatterns(exp, cframe, env, globals))))) != KStream.theEmptyStream)
					{
						// On the first split that matches, its frames come first, interleaved with
						// a lazy promise (label 6) that retries from the next item, so later
						// splits are enumerated only on demand.
						return func.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 6, new object []{exp, iseg, cIseg, env, globals}));
					}
					else
					{
						exp = exp.cdr;
						iexp.setEnd(exp);
					}
				}
				// Reached with the list exhausted, where MatchRemainingPatterns fails on nil, so a
				// Seq without a matching on-error-goto gives no frames.
				return MatchRemainingPatterns(exp, cframe, env, globals);
			}
			/// <summary>
			/// The item at the split must be an on-error-goto with one argument; its remaining
			/// items then go to the InitCode search through label 5.
			/// </summary>
			public Flowable MatchRemainingPatterns(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				if (exp != Compound.nil)
				{
					return (MatchLeadPattern(exp.car, cframe, env, globals)).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 5, new object []{exp.cdr, env, globals}));
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			public Flowable MatchSuffixSegment(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				return MatchSuffixSequence(exp, exp, cframe, env, globals);
			}
			/// <summary>
			/// Same split search as MatchPatternSequence, binding InitCode before the first usable
			/// retry label and resuming through label 4.
			/// </summary>
			public Flowable MatchSuffixSequence(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
			{
				Frame cIseg = cframe;
				Flowable func = null;
				SegmentAtom iexp = new SegmentAtom(iseg, exp);
				cframe = cframe.addBinding(new Binding(RuleSymbols.InitCode, iexp));
				while (exp != Compound.nil)
				{
					if ((func = (((MatchSuffixRemainder(exp, cframe, env, globals))))) != KStream.theEmptyStream)
					{
						return func.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 4, new object []{exp, iseg, cIseg, env, globals}));
					}
					else
					{
						exp = exp.cdr;
						iexp.setEnd(exp);
					}
				}
				return MatchSuffixRemainder(exp, cframe, env, globals);
			}
			/// <summary>
			/// The head must be a one-argument LabelKeyword form, which binds RetryLabel; the items
			/// after it go to the TryCode search through label 3.
			/// </summary>
			public Flowable MatchSuffixRemainder(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				if (exp != Compound.nil)
				{
					return (MatchHeadPattern(exp.car, cframe, env, globals)).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, new object []{exp.cdr, env, globals}));
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			public Flowable MatchMiddleSegment(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				return MatchMiddleSequence(exp, exp, cframe, env, globals);
			}
			/// <summary>
			/// Same split search again, binding TryCode up to an item accepted by
			/// MatchMiddleRemainder and resuming through label 2.
			/// </summary>
			public Flowable MatchMiddleSequence(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
			{
				Frame cIseg = cframe;
				Flowable func = null;
				SegmentAtom iexp = new SegmentAtom(iseg, exp);
				cframe = cframe.addBinding(new Binding(RuleSymbols.TryCode, iexp));
				while (exp != Compound.nil)
				{
					if ((func = (((MatchMiddleRemainder(exp, cframe, env, globals))))) != KStream.theEmptyStream)
					{
						return func.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 2, new object []{exp, iseg, cIseg, env, globals}));
					}
					else
					{
						exp = exp.cdr;
						iexp.setEnd(exp);
					}
				}
				return MatchMiddleRemainder(exp, cframe, env, globals);
			}
			/// <summary>
			/// The item right after TryCode must have type RBlockFinalizerRecursive; it is bound
			/// whole as BlockFinalizer, and the search continues after it.
			/// </summary>
			public Flowable MatchMiddleRemainder(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				if (exp != Compound.nil)
				{
					if (AMHelper.isType(RuleSymbols.RBlockFinalizerRecursive, exp.car, env, globals))
					{
						cframe = cframe.addBinding(new Binding(RuleSymbols.BlockFinalizer, exp.car));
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
				return MatchBodySequence(exp, exp, cframe, env, globals);
			}
			/// <summary>
			/// Binds CommentStatements to the run of comment-statement items that follows the
			/// finalizer. The run is taken greedily with no backtracking: the first item of another
			/// type ends it, and that item must be the error label.
			/// </summary>
			public Flowable MatchBodySequence(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
			{
				Flowable result = null;
				Frame cIseg = cframe;
				SegmentAtom iexp = new SegmentAtom(iseg, exp);
				cframe = cframe.addBinding(new Binding(RuleSymbols.CommentStatements, iexp));
				while (exp != Compound.nil)
				{
					// The type check is given cIseg, the frame from before CommentStatements was
					// bound, while MatchBodyRemainder below continues with cframe.
					if ((result = (((RequireSegmentType(exp.car, cIseg, env, globals))))) != KStream.theEmptyStream)
					{
						exp = exp.cdr;
						if (result.isSingletonStream())
						{
							cIseg = (Frame) result.getHead();
						}
						else
						{
							return result.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object []{exp, iseg, env, globals}));
						}
					}
					else
					{
						return MatchBodyRemainder(exp, cframe, env, globals);
					}
					// Widens the bound segment only after an item was accepted, so it never
					// includes the item that stopped the run.
					iexp.setEnd(exp);
				}
				return MatchBodyRemainder(exp, cframe, env, globals);
			}
			public Flowable RequireSegmentType(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				if (!AMHelper.isType(RuleSymbols.RCommentStatement, exp, env, globals))
				{
					return KStream.theEmptyStream;
				}
				else
				{
					return cframe;
				}
			}
			/// <summary>
			/// After the comments, the next item must be the label whose name equals ErrorLabel,
			/// and everything after it is CatchCode.
			/// </summary>
			public Flowable MatchBodyRemainder(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				if (exp != Compound.nil)
				{
					return (MatchFunctorName(exp.car, cframe, env, globals)).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object []{exp.cdr, env, globals}));
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			public Flowable MatchFirstSegment(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				return BindFirstSegment(exp, exp, cframe, env, globals);
			}
			/// <summary>
			/// Always succeeds; CatchCode takes all remaining items and may be empty.
			/// </summary>
			public Flowable BindFirstSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
			{
				return cframe = cframe.addBinding(new Binding(RuleSymbols.CatchCode, new SegmentAtom(exp, Compound.nil)));
			}
			public Flowable MatchFunctorName(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.LabelKeyword)) != null)
				{
					return MatchLoneSymbol((((Compound) exp)).cdr, cframe, env, globals);
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			/// <summary>
			/// Requires exactly one argument that is equalp to the ErrorLabel already bound in
			/// cframe; this is what ties the catch label to the on-error-goto target.
			/// </summary>
			public Flowable MatchLoneSymbol(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				if (((exp == Compound.nil || (exp.cdr != Compound.nil)) || !cframe.getBinding(RuleSymbols.ErrorLabel).firstValue().equalp(exp.car)))
				{
					return KStream.theEmptyStream;
				}
				else
				{
					return cframe;
				}
			}
			public Flowable MatchHeadPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.LabelKeyword)) != null)
				{
					return BindHeadSymbol((((Compound) exp)).cdr, cframe, env, globals);
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			/// <summary>
			/// A label with no argument or with more than one fails, so it cannot be taken as the
			/// retry label.
			/// </summary>
			public Flowable BindHeadSymbol(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				if (exp != Compound.nil && exp.cdr == Compound.nil)
				{
					cframe = cframe.addBinding(new Binding(RuleSymbols.RetryLabel, exp.car));
					return cframe;
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			public Flowable MatchLeadPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.VbOnErrorGoto)) != null)
				{
					return BindLeadSymbol((((Compound) exp)).cdr, cframe, env, globals);
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			/// <summary>
			/// Binds ErrorLabel to the on-error-goto's sole argument; other argument counts fail.
			/// </summary>
			public Flowable BindLeadSymbol(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				if (exp != Compound.nil && exp.cdr == Compound.nil)
				{
					cframe = cframe.addBinding(new Binding(RuleSymbols.ErrorLabel, exp.car));
					return cframe;
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			/// <summary>
			/// Continuation dispatcher for the matcher. Labels 0 to 6 resume the stages of the
			/// split search, in order from CatchCode back to PreCode. Label 8 filters a finished
			/// frame through CheckFormShape, and label 7 handles each value when that check yields
			/// several.
			/// </summary>
			public  override Flowable call(int label, object[] state, Sexp arg)
			{
				Flowable result = null;
				switch (label)
				{
					case 8 : 
						Flowable temp = null;
						// The check runs in the matcher's environment adjoined with the candidate
						// frame, so the rule calls see the segments bound during matching.
						temp = CheckFormShape(((Environment) state[0]).adjoin((Frame) arg), (Globals) state[1]);
						if (temp != KStream.theEmptyStream)
						{
							if (temp.isSingletonStream())
							{
								// A non-FALSE answer keeps the frame; FALSE drops it.
								if (temp != Globals.FALSE)
								{
									return arg;
								}
								result = KStream.theEmptyStream;
							}
							else
							{
								return temp.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 7, new object []{arg}));
							}
						}
						else
						{
							result = KStream.theEmptyStream;
						}
						break;
					
					// state[0] is the frame saved by label 8; it is returned for each non-FALSE
					// value of the check.
					case 7 : 
					{
						if (arg != Globals.FALSE)
						{
							result = (Flowable) state[0];
						}
						else
						{
							return KStream.theEmptyStream;
						}
						break;
					}
					
					case 6 : 
						result = MatchPatternSequence((((Compound) state[0])).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
						break;
					
					case 5 : 
						result = MatchSuffixSegment((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
						break;
					
					case 4 : 
						result = MatchSuffixSequence((((Compound) state[0])).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
						break;
					
					case 3 : 
						result = MatchMiddleSegment((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
						break;
					
					case 2 : 
						result = MatchMiddleSequence((((Compound) state[0])).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
						break;
					
					case 1 : 
						result = MatchBodySequence((Compound) state[0], (Compound) state[1], (Frame) arg, (Environment) state[2], (Globals) state[3]);
						break;
					
					case 0 : 
						result = MatchFirstSegment((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
						break;
					
				}
				return result;
			}
			/// <summary>
			/// Runs the structural match first, then drops any frame that CheckFormShape rejects.
			/// </summary>
			public override Flowable match(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				return (MatchListPattern(exp, cframe, env, globals)).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 8, new object []{env, globals}));
			}
		}
	}
}
