/*
 * Restores saved sub and event migration state from backup variables, and matches a sequence that
 * ends in a VbSubDecl form so the declared name can be recorded. Evaluate takes the head of the
 * Result variable and tries three alternatives in order. It commits to the first one that yields a
 * frame, adjoins that frame to the environment and runs the matching body. The second and third
 * alternatives both need a SeqKey form whose last element is a VbSubDecl with at least three
 * arguments, bound as Modifiers, Type and Name. IsString must also accept Name. Their bodies make
 * Name the current sub event name and rebuild CurrentClassEventNameList through Segment.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_efdmbsbujpot_mtq
{
	public partial class ClosureEvaluator:ClosureAtom
	{
		/// <summary>
		/// Copies each backup variable into its live counterpart. forceAllSolutions runs each
		/// intermediate assignment stream to its end here, because only the final CurrentEventArgs
		/// assignment stream is returned for the caller to consume.
		/// </summary>
		public Flowable BindRuleVariables(Environment env, Globals globals)
		{
			env.setVariable(MigrationSymbols.IsCurrentSubAnEvent, env.lookupVariable(MigrationSymbols.IsCurrentSubAnEventBackup)).forceAllSolutions();
			env.setVariable(MigrationSymbols.CurrentSubEventName, env.lookupVariable(MigrationSymbols.CurrentSubEventNameBackup)).forceAllSolutions();
			env.setVariable(MigrationSymbols.CurrentSub, env.lookupVariable(MigrationSymbols.CurrentSubBackup)).forceAllSolutions();
			env.setVariable(MigrationSymbols.CurrentSubName, env.lookupVariable(MigrationSymbols.CurrentSubNameBackup)).forceAllSolutions();
			env.setVariable(MigrationSymbols.TranslatingProp, env.lookupVariable(MigrationSymbols.TranslatingPropBackup)).forceAllSolutions();
			env.setVariable(MigrationSymbols.IsCurrentSubAFunction, env.lookupVariable(MigrationSymbols.IsCurrentSubAFunctionBackup)).forceAllSolutions();
			env.setVariable(MigrationSymbols.ProcessingSubBody, env.lookupVariable(MigrationSymbols.ProcessingSubBodyBackup)).forceAllSolutions();
			env.setVariable(MigrationSymbols.CurrentArgsEwis, env.lookupVariable(MigrationSymbols.CurrentArgsEwisBackup)).forceAllSolutions();
			env.setVariable(MigrationSymbols.SequenceDepthCounter, env.lookupVariable(MigrationSymbols.SequenceDepthCounterBackup)).forceAllSolutions();
			env.setVariable(MigrationSymbols.DisposableObjsCollection, env.lookupVariable(MigrationSymbols.DisposableObjsCollectionBackup)).forceAllSolutions();
			env.setVariable(MigrationSymbols.IsCurrentSubScopeStatic, env.lookupVariable(MigrationSymbols.IsCurrentSubScopeStaticBackup)).forceAllSolutions();
			env.setVariable(MigrationSymbols.MigratingEvent, env.lookupVariable(MigrationSymbols.MigratingEventBackup)).forceAllSolutions();
			return env.setVariable(MigrationSymbols.CurrentEventArgs, env.lookupVariable(MigrationSymbols.CurrentEventArgsBackup));
		}
		public Flowable Evaluate(Environment env, Globals globals)
		{
			// Only the first element of the Result value is matched.
			Sexp exp = env.lookupVariable(MigrationSymbols.Result).getHead();
			Flowable retval = null;
			Frame cframe = PairFrame.nil;
			// Each alternative returns the empty stream on failure. On success only the head frame
			// is used, so any further solutions are dropped and later alternatives are not tried.
			if((retval=m80014(exp, cframe, env, globals))!=KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)retval.getHead());
				return z180015(env, globals);
			}
			if((retval=EvaluateSecondClause(exp, cframe, env, globals))!=KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)retval.getHead());
				return AppendSecondResults(env, globals);
			}
			if((retval=MatchThirdBranch(exp, cframe, env, globals))!=KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)retval.getHead());
				return AppendThirdResults(env, globals);
			}
			// When no alternative matches, the result is Compound.nil rather than the empty
			// stream.
			return Compound.nil;
		}
		/// <summary>
		/// Name is written to CurrentSubEventName first and then read back from it, so the two
		/// assignments must stay in this order. The one-element list built from that name is
		/// appended to the existing list, and the result is passed through the Segment function.
		/// </summary>
		public Flowable AppendThirdResults(Environment env, Globals globals)
		{
			env.setVariable(MigrationSymbols.CurrentSubEventName, env.lookupVariable(MigrationSymbols.Name)).forceAllSolutions();
			return env.setVariable(MigrationSymbols.CurrentClassEventNameList, env.lookupVariable(MigrationSymbols.Segment).apply(env.lookupVariable(MigrationSymbols.CurrentClassEventNameList).crossAppend(env.lookupVariable(MigrationSymbols.CurrentSubEventName).crossCons(Compound.nil)), (Flowable)null, globals));
		}
		/// <summary>
		/// wfeFunctorCheckExpression returns null unless exp is a SeqKey form; on a match only the
		/// argument list after the functor is passed on.
		/// </summary>
		public Flowable MatchThirdBranch(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((object)(exp=WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)MigrationSymbols.SeqKey))!=null)
			{
				return EvaluateTail(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable EvaluateTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return EvaluateSequence(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Splits the list into a prefix bound to Ewis and a remainder that must be a single
		/// VbSubDecl. For (a b X), the remainders (a b X) and (b X) fail, then (X) matches with
		/// Ewis covering (a b).
		/// </summary>
		public Flowable EvaluateSequence(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame startFrame = cframe;
			Flowable retval = null;
			// The segment starts empty, because its start and end are both at iseg.
			SegmentAtom segment = new SegmentAtom(iseg, exp);
			// setEnd below updates this same atom rather than adding a new binding on each step.
			cframe = cframe.addBinding(new Binding(MigrationSymbols.Ewis, segment));
			while((object)exp!=Compound.nil)
			{
				if((retval=EvaluateFirstOfSequence(exp, cframe, env, globals))!=KStream.theEmptyStream)
				{
					// The first successful split returns its solutions interleaved with a promise
					// tagged 90. That promise holds the current position, iseg and the original
					// frame.
					return retval.interleave(new GenericPromise(this, 90, new object[]{exp, iseg, startFrame, env, globals}));
				}
				exp = exp.cdr;
				segment.setEnd(exp);
			}
			// exp is nil here, so this call yields the empty stream.
			return EvaluateFirstOfSequence(exp, cframe, env, globals);
		}
		/// <summary>
		/// Matches only a list of exactly one element; the empty list and longer lists give the
		/// empty stream.
		/// </summary>
		public Flowable EvaluateFirstOfSequence(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if((object)exp!=Compound.nil && (object)exp.cdr==Compound.nil)
			{
				return EvaluateSecondBranch(exp.car, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable EvaluateSecondBranch(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((object)(exp=WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)MigrationSymbols.VbSubDeclKey))!=null)
			{
				return BindPairThenTail(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Needs at least three arguments, bound in order to Modifiers, Type and Name; fewer gives
		/// the empty stream. Each frame that ApplyMatchResult keeps goes to the function tagged 89,
		/// together with the arguments after the name.
		/// </summary>
		public Flowable BindPairThenTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if((object)exp==Compound.nil)
			{
				return KStream.theEmptyStream;
			}
			cframe = cframe.addBinding(new Binding(MigrationSymbols.Modifiers, (Flowable)exp.car));
			exp = exp.cdr;
			if((object)exp==Compound.nil)
			{
				return KStream.theEmptyStream;
			}
			cframe = cframe.addBinding(new Binding(MigrationSymbols.Type, (Flowable)exp.car));
			exp = exp.cdr;
			if((object)exp==Compound.nil)
			{
				return KStream.theEmptyStream;
			}
			return ApplyMatchResult(BindSingleMatch(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 89, new object[]{exp.cdr, env, globals}));
		}
		/// <summary>
		/// Binds Rest to a segment running from exp to the end of the list. The frame itself is
		/// returned as the single solution.
		/// </summary>
		public Flowable BindSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindSegmentVariable(exp, exp, cframe, env, globals);
		}
		public Flowable BindSegmentVariable(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(MigrationSymbols.Rest, new SegmentAtom(exp, Compound.nil)));
			return cframe;
		}
		/// <summary>
		/// Filters a candidate frame by running the IsString test in the environment extended with
		/// that frame. An empty result or a single FALSE rejects the frame, and any other single
		/// value keeps matchresult. A result with several values is flatmapped through the function
		/// tagged 88.
		/// </summary>
		public Flowable ApplyMatchResult(Flowable matchresult, Environment env, Globals globals)
		{
			if(matchresult==KStream.theEmptyStream)
			{
				return KStream.theEmptyStream;
			}
			// The frame is adjoined so that the lookup can see the Name just bound.
			Flowable retval = LookupMatchSolutions(env.adjoin((Frame)matchresult), globals);
			if(retval==KStream.theEmptyStream)
			{
				retval = KStream.theEmptyStream;
			}
			else if(retval.isSingletonStream())
			{
				if((object)retval==Globals.FALSE)
				{
					retval = KStream.theEmptyStream;
				}
				else
				{
					retval = matchresult;
				}
			}
			else
			{
				retval = retval.flatmap(new GenericInternalFunction(this, 88, new object[]{matchresult}));
			}
			return retval;
		}
		/// <summary>
		/// Calls IsString with a one-element argument list holding the value of Name.
		/// </summary>
		public Flowable LookupMatchSolutions(Environment env, Globals globals)
		{
			return env.lookupVariable(MigrationSymbols.IsString).apply(env.lookupVariable(MigrationSymbols.Name).crossCons(Compound.nil), (Flowable)null, globals);
		}
		public Flowable BindSingleMatch(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(MigrationSymbols.Name, (Flowable)exp));
			return cframe;
		}
		/// <summary>
		/// Body of the second alternative; it makes the same two assignments as AppendThirdResults,
		/// in the same order.
		/// </summary>
		public Flowable AppendSecondResults(Environment env, Globals globals)
		{
			env.setVariable(MigrationSymbols.CurrentSubEventName, env.lookupVariable(MigrationSymbols.Name)).forceAllSolutions();
			return env.setVariable(MigrationSymbols.CurrentClassEventNameList, env.lookupVariable(MigrationSymbols.Segment).apply(env.lookupVariable(MigrationSymbols.CurrentClassEventNameList).crossAppend(env.lookupVariable(MigrationSymbols.CurrentSubEventName).crossCons(Compound.nil)), (Flowable)null, globals));
		}
		public Flowable EvaluateSecondClause(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((object)(exp=WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)MigrationSymbols.SeqKey))!=null)
			{
				return EvaluateClauseList(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// An empty argument list fails. Otherwise the first element goes through EvaluateOperand,
		/// and each of its solutions goes to the function tagged 87 with the rest of the list and
		/// the whole list.
		/// </summary>
		public Flowable EvaluateClauseList(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if((object)exp!=Compound.nil)
			{
				return EvaluateOperand(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 87, new object[]{exp.cdr, exp, env, globals}));
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Threads a frame through leading elements that match VbDelegateDecl, then requires what
		/// remains to be a single VbSubDecl. For (d1 d2 s), d1 and d2 each give one frame, s fails,
		/// and EvaluateLastClause receives (s).
		/// </summary>
		public Flowable EvaluateSequenceFrames(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Flowable retval = null;
			Frame current = cframe;
			while((object)exp!=Compound.nil)
			{
				if((retval=EvaluateExpression(exp.car, current, env, globals))==KStream.theEmptyStream)
				{
					// This fallback uses cframe as it was passed in, not the frame threaded
					// through the loop.
					return EvaluateLastClause(exp, cframe, env, globals);
				}
				exp = exp.cdr;
				// exp has already moved past the matched element, so the function tagged 86
				// receives only the unprocessed tail.
				if(!retval.isSingletonStream())
				{
					return retval.flatmap(new GenericInternalFunction(this, 86, new object[]{exp, iseg, env, globals}));
				}
				current = (Frame)retval.getHead();
			}
			// Reached only when every element matched; exp is nil, so the result is the empty
			// stream.
			return EvaluateLastClause(exp, cframe, env, globals);
		}
		public Flowable EvaluateExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return EvaluateRuleExpression(exp, cframe, env, globals);
		}
		public Flowable EvaluateOperand(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return z180023(exp, cframe, env, globals);
		}
		public Flowable EvaluateLastClause(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if((object)exp!=Compound.nil && (object)exp.cdr==Compound.nil)
			{
				return EvaluateClauseFunctor(exp.car, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable EvaluateClauseFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((object)(exp=WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)MigrationSymbols.VbSubDeclKey))!=null)
			{
				return BindFirstTwoArgs(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Uses the same binding order and three-argument minimum as BindPairThenTail; frames that
		/// are kept continue to the function tagged 85.
		/// </summary>
		public Flowable BindFirstTwoArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if((object)exp==Compound.nil)
			{
				return KStream.theEmptyStream;
			}
			cframe = cframe.addBinding(new Binding(MigrationSymbols.Modifiers, (Flowable)exp.car));
			exp = exp.cdr;
			if((object)exp==Compound.nil)
			{
				return KStream.theEmptyStream;
			}
			cframe = cframe.addBinding(new Binding(MigrationSymbols.Type, (Flowable)exp.car));
			exp = exp.cdr;
			if((object)exp==Compound.nil)
			{
				return KStream.theEmptyStream;
			}
			return ApplyMatchResultMany(BindMatchOperand(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 85, new object[]{exp.cdr, env, globals}));
		}
		public Flowable BindSegmentFrame(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindSegmentAtom(exp, exp, cframe, env, globals);
		}
		public Flowable BindSegmentAtom(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(MigrationSymbols.Rest, new SegmentAtom(exp, Compound.nil)));
			return cframe;
		}
		/// <summary>
		/// Same filtering as ApplyMatchResult, except that results with several values go through
		/// the function tagged 84.
		/// </summary>
		public Flowable ApplyMatchResultMany(Flowable matchresult, Environment env, Globals globals)
		{
			if(matchresult==KStream.theEmptyStream)
			{
				return KStream.theEmptyStream;
			}
			Flowable retval = LookupMatchResults(env.adjoin((Frame)matchresult), globals);
			if(retval==KStream.theEmptyStream)
			{
				retval = KStream.theEmptyStream;
			}
			else if(retval.isSingletonStream())
			{
				if((object)retval==Globals.FALSE)
				{
					retval = KStream.theEmptyStream;
				}
				else
				{
					retval = matchresult;
				}
			}
			else
			{
				retval = retval.flatmap(new GenericInternalFunction(this, 84, new object[]{matchresult}));
			}
			return retval;
		}
		public Flowable LookupMatchResults(Environment env, Globals globals)
		{
			return env.lookupVariable(MigrationSymbols.IsString).apply(env.lookupVariable(MigrationSymbols.Name).crossCons(Compound.nil), (Flowable)null, globals);
		}
		public Flowable BindMatchOperand(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(MigrationSymbols.Name, (Flowable)exp));
			return cframe;
		}
		/// <summary>
		/// Any form other than VbDelegateDeclKey yields the empty stream.
		/// </summary>
		public Flowable EvaluateRuleExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((object)(exp=WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)MigrationSymbols.VbDelegateDeclKey))!=null)
			{
				return z180029(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
	}
}
