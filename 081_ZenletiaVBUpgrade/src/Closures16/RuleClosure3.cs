using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using System;
using System.Linq;

namespace Zenletia.VBUpgrade.Closures16
{
    /// <summary>
    /// Serializable closure whose behaviour is chosen by closureid. It also serves as the
    /// delayed-call target for every promise and continuation it creates, so each deferred step
    /// returns through call on this same instance.
    /// </summary>
    [System.Serializable()]
	public class RuleClosure3 : ClosureAtom
	{
		/// <summary>
		/// Accepts exactly two arguments: the first is bound to X and the second to SpreadControl,
		/// in a frame built on PairFrame.nil. Any other length returns KStream.theEmptyStream,
		/// which apply treats as a failed binding. For args (a b) the frame holds X=a and
		/// SpreadControl=b.
		/// </summary>
		public Flowable BindTwoOperands(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(RuleSymbols.X, (Flowable)exp.car));
				exp = (Compound)exp.cdr;
				cframe = cframe.addBinding(new Binding(RuleSymbols.SpreadControl, (Flowable)exp.car));
				exp = (Compound)exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Calls TranslateSpreadScrollbarExtMode with the arguments swapped, SpreadControl first
		/// and X second, so a call with (a b) becomes a call with (b a).
		/// </summary>
		public Flowable ApplyTwoOperands(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			return env.lookupVariable(RuleSymbols.TranslateSpreadScrollbarExtMode).apply(env.lookupVariable(RuleSymbols.SpreadControl).crossCons(env.lookupVariable(RuleSymbols.X).crossCons(Compound.nil)), null, globals);
		}
		
		/// <summary>
		/// Binds arguments in the same way as BindTwoOperands: exactly two, giving X and
		/// SpreadControl. Closure id 2 uses it.
		/// </summary>
		public Flowable BindPairOperands(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(RuleSymbols.X, (Flowable)exp.car));
				exp = (Compound)exp.cdr;
				cframe = cframe.addBinding(new Binding(RuleSymbols.SpreadControl, (Flowable)exp.car));
				exp = (Compound)exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Passes SpreadControl before X to TranslateSortOperation, so (a b) again becomes (b a).
		/// It uses the same binding as closure id 3 but a different target function.
		/// </summary>
		public Flowable ApplyPairOperandsReversed(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			return env.lookupVariable(RuleSymbols.TranslateSortOperation).apply(env.lookupVariable(RuleSymbols.SpreadControl).crossCons(env.lookupVariable(RuleSymbols.X).crossCons(Compound.nil)), null, globals);
		}
		
		/// <summary>
		/// Closure id 1 takes exactly two arguments and binds them to Control and Stats in that
		/// order. Lists of any other length fail.
		/// </summary>
		public Flowable BindAssignOperands(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(RuleSymbols.Control, (Flowable)exp.car));
				exp = (Compound)exp.cdr;
				cframe = cframe.addBinding(new Binding(RuleSymbols.Stats, (Flowable)exp.car));
				exp = (Compound)exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// First defines Result as the possibly rewritten statements from SolveExpressionHead. It
		/// forces that definition so that the lookup below reads it, then replaces Result with
		/// AddNotUpgradedEwis applied to (Control Result). The return value is the stream from
		/// setVariable, not the new value itself.
		/// </summary>
		public Flowable RunAssignment(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			env.defineVariable(RuleSymbols.Result, SolveExpressionHead(env, globals)).forceAllSolutions();
			return env.setVariable(RuleSymbols.Result, env.lookupVariable(RuleSymbols.AddNotUpgradedEwis).apply(env.lookupVariable(RuleSymbols.Control).crossCons(env.lookupVariable(RuleSymbols.Result).crossCons(Compound.nil)), null, globals));
		}
		
		/// <summary>
		/// Takes the first solution of Stats and tries to match it as a Seq that contains an
		/// assignment accepted by ResolveSegment. On a match, only the first frame of the solution
		/// stream is adjoined, and VerifyConstraints then decides whether to rewrite.
		/// </summary>
		public Flowable SolveExpressionHead(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			Sexp expr = env.lookupVariable(RuleSymbols.Stats).getHead();
			
			Flowable pairs = null;
			Frame cframe = PairFrame.nil;
			// pairs is assigned inside the test, so the frame stream used below is the same one
			// that was compared against the empty stream.
			if (KStream.theEmptyStream != (pairs = MatchHeadFunctor(expr, cframe, env, globals)))
			{
				env = env.adjoin((Frame)pairs.getHead());
				return VerifyConstraints(env, globals);
			}
			else
			{
				pairs = PairFrame.nil;
				env = env.adjoin((Frame)pairs.getHead());
				// With no match the original Stats value is returned, so statement lists without
				// the expected assignment pass through unchanged.
				return env.lookupVariable(RuleSymbols.Stats);
			}
		}
		
		/// <summary>
		/// Resets SortBy, SortKey and SortKeyOrder to Compound.nil, then runs the define, retract
		/// and assert steps in that fixed order. Each step gives the current PreStats to its
		/// SortOperationGet* function and, on an EPair result, replaces PreStats. Later steps
		/// therefore see statements already reduced by the earlier ones, and reordering the calls
		/// changes what each step receives.
		/// </summary>
		public Flowable VerifyConstraints(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			// Defining the three values as nil first means that a step whose lookup does not give
			// an EPair leaves its value nil, and the NullP tests below catch that case.
			env.defineVariable(RuleSymbols.SortBy, Compound.nil).forceAllSolutions();
			env.defineVariable(RuleSymbols.SortKey, Compound.nil).forceAllSolutions();
			env.defineVariable(RuleSymbols.SortKeyOrder, Compound.nil).forceAllSolutions();
			ApplyDefineRule(env, globals).forceAllSolutions();
			ApplyRetractRule(env, globals).forceAllSolutions();
			ApplyAssertRule(env, globals).forceAllSolutions();
			// NullP is applied to the value itself; any head other than Globals.FALSE counts as
			// true. A nil SortBy therefore leaves Stats unchanged.
			if (Globals.FALSE != env.lookupVariable(RuleSymbols.NullP).apply(env.lookupVariable(RuleSymbols.SortBy).crossCons(Compound.nil), null, globals).getHead())
			{
				return env.lookupVariable(RuleSymbols.Stats);
			}
			else if (Globals.FALSE != env.lookupVariable(RuleSymbols.NullP).apply(env.lookupVariable(RuleSymbols.SortKey).crossCons(Compound.nil), null, globals).getHead() || Globals.FALSE != env.lookupVariable(RuleSymbols.NullP).apply(env.lookupVariable(RuleSymbols.SortKeyOrder).crossCons(Compound.nil), null, globals).getHead())
			{
				return env.lookupVariable(RuleSymbols.Stats);
			}
			else
			{
				// Only on this path are all three values known to be non-null, so BuildPathQuery
				// and its helpers can read them.
				return BuildPathQuery(env, globals);
			}
		}
		
		/// <summary>
		/// Assembles two new statements from the bound values. SortRange is a DefList holding a Def
		/// of SortVariableName as a New ConstructorKey object built from Param(SortKey minus
		/// OneAtom, order flag). CallSortRange is a FunCallKey on Control's FirstMemberAtom
		/// member's SortRangeMemberAtom method, with four range bounds, the direction from
		/// ResolveGoalResult and an array holding SortVariableName. The method returns
		/// TranslateSortOperation applied to Control and a Seq of PreStats, the two new statements,
		/// and PostStats.
		/// </summary>
		public Flowable BuildPathQuery(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			// The CompoundCache fields are filled on first use through ??, so later calls reuse
			// the same one-element list instead of building a new Compound. The list is the
			// argument list for each ConstructorKey call.
			Compound constructorType = CompoundCache.ConstructorTypeList ?? (CompoundCache.ConstructorTypeList = new Compound(CompoundCache.ConstructorTypeAtom, Compound.nil));
			
			Flowable emptySegment = env.lookupVariable(RuleSymbols.Segment).apply(Compound.nil, null, globals);
			// declaredType and createdType come from two separate ConstructorKey calls on the same
			// list; the Def gets one and the New gets the other.
			Flowable declaredType = env.lookupVariable(RuleSymbols.ConstructorKey).apply(constructorType, null, globals);
			Flowable createdType = env.lookupVariable(RuleSymbols.ConstructorKey).apply(constructorType, null, globals);
			// keyIndex is SimplifyArithmeticExpression applied to (Minus SortKey OneAtom). The
			// Minus node is wrapped in a one-element list because apply takes an argument list.
			Flowable keyIndex = env.lookupVariable(RuleSymbols.SimplifyArithmeticExpression).apply(env.lookupVariable(RuleSymbols.Minus).apply(env.lookupVariable(RuleSymbols.SortKey).crossCons(CompoundCache.OneAtom.crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals);
			// EvaluateSecondHead supplies Globals.TRUE, Globals.FALSE or the SortKeyOrder
			// expression itself as the second Param argument.
			Flowable parameters = env.lookupVariable(RuleSymbols.Param).apply(keyIndex.crossCons(EvaluateSecondHead(env, globals).crossCons(Compound.nil)), null, globals);
			Flowable creation = env.lookupVariable(RuleSymbols.New).apply(createdType.crossCons(parameters.crossCons(Compound.nil)), null, globals);
			Flowable definition = env.lookupVariable(RuleSymbols.Def).apply(CompoundCache.SortVariableName.crossCons(declaredType.crossCons(creation.crossCons(Compound.nil))), null, globals);
			// SortRange is a DefList of an empty Segment and a Segment holding the definition.
			// forceAllSolutions runs the definition here, so the final lookup can read SortRange.
			env.defineVariable(RuleSymbols.SortRange, env.lookupVariable(RuleSymbols.DefList).apply(emptySegment.crossCons(env.lookupVariable(RuleSymbols.Segment).apply(definition.crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals)).forceAllSolutions();
			
			Compound firstMember = CompoundCache.FirstMemberList ?? (CompoundCache.FirstMemberList = new Compound(CompoundCache.FirstMemberAtom, Compound.nil));
			// memberOwner is Control.FirstMemberAtom, and sortRangeMethod below selects
			// SortRangeMemberAtom on it, giving a two-level DotKey chain.
			Flowable memberOwner = env.lookupVariable(RuleSymbols.DotKey).apply(env.lookupVariable(RuleSymbols.Control).crossCons(env.lookupVariable(RuleSymbols.IdKey).apply(firstMember, null, globals).crossCons(Compound.nil)), null, globals);
			Compound sortRangeMember = CompoundCache.SortRangeMemberList ?? (CompoundCache.SortRangeMemberList = new Compound(CompoundCache.SortRangeMemberAtom, Compound.nil));
			Flowable sortRangeMethod = env.lookupVariable(RuleSymbols.DotKey).apply(memberOwner.crossCons(env.lookupVariable(RuleSymbols.IdKey).apply(sortRangeMember, null, globals).crossCons(Compound.nil)), null, globals);
			// The four bounds differ only in the member atom passed to SpreadRangeBound. Each list
			// is cached in CompoundCache in the same way as constructorType.
			Flowable firstBound = SpreadRangeBound(CompoundCache.RangeMember1List ?? (CompoundCache.RangeMember1List = new Compound(CompoundCache.RangeMember1Atom, Compound.nil)), env, globals);
			Flowable secondBound = SpreadRangeBound(CompoundCache.RangeMember2List ?? (CompoundCache.RangeMember2List = new Compound(CompoundCache.RangeMember2Atom, Compound.nil)), env, globals);
			Flowable thirdBound = SpreadRangeBound(CompoundCache.RangeMember3List ?? (CompoundCache.RangeMember3List = new Compound(CompoundCache.RangeMember3Atom, Compound.nil)), env, globals);
			Flowable fourthBound = SpreadRangeBound(CompoundCache.RangeMember4List ?? (CompoundCache.RangeMember4List = new Compound(CompoundCache.RangeMember4Atom, Compound.nil)), env, globals);
			// ResolveGoalResult turns SortBy into Globals.TRUE, Globals.FALSE or the unchanged
			// expression; that value becomes the fifth call argument.
			Flowable goalResult = ResolveGoalResult(env, globals);
			Flowable newLookup = env.lookupVariable(RuleSymbols.New);
			// The array type is Array of an empty Dimensions node and a third ConstructorKey node.
			// Its initializer, built next, is a Curly list holding only the identifier
			// SortVariableName.
			Flowable arrayType = env.lookupVariable(RuleSymbols.Array).apply(env.lookupVariable(RuleSymbols.Dimensions).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(RuleSymbols.ConstructorKey).apply(constructorType, null, globals).crossCons(Compound.nil)), null, globals);
			Compound sortVariable = CompoundCache.SortVariableList ?? (CompoundCache.SortVariableList = new Compound(CompoundCache.SortVariableName, Compound.nil));
			Flowable sortKeysArray = newLookup.apply(arrayType.crossCons(env.lookupVariable(RuleSymbols.Curly).apply(env.lookupVariable(RuleSymbols.IdKey).apply(sortVariable, null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);
			// The call argument order is fixed: the four bounds, then the goal result, then the
			// key array. Defining CallSortRange before the return lets the lookup below find it.
			env.defineVariable(RuleSymbols.CallSortRange, env.lookupVariable(RuleSymbols.FunCallKey).apply(sortRangeMethod.crossCons(firstBound.crossCons(secondBound.crossCons(thirdBound.crossCons(fourthBound.crossCons(goalResult.crossCons(sortKeysArray.crossCons(Compound.nil))))))), null, globals)).forceAllSolutions();
			// Splices the two new statements between the statements before and after the matched
			// assignment. The assignment itself is left out, and PreStats is the value the define,
			// retract and assert steps left behind. For PreStats (a) and PostStats (c) the Seq is
			// (a SortRange CallSortRange c).
			return env.lookupVariable(RuleSymbols.TranslateSortOperation).apply(env.lookupVariable(RuleSymbols.Control).crossCons(env.lookupVariable(RuleSymbols.Seq).apply(env.lookupVariable(RuleSymbols.PreStats).crossAppend(env.lookupVariable(RuleSymbols.SortRange).crossCons(env.lookupVariable(RuleSymbols.CallSortRange).crossCons(env.lookupVariable(RuleSymbols.PostStats).crossAppend(Compound.nil)))), null, globals).crossCons(Compound.nil)), null, globals);
		}
		
		/// <summary>
		/// Builds (Minus (DotKey R (IdKey member)) OneAtom), where R is a Cast of
		/// Control.CastTargetAtom with the result of GetSpreadCellRangeConst(). A new R is built on
		/// every call, so each bound holds its own cast expression.
		/// </summary>
		private Flowable SpreadRangeBound(Compound member, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			// Cached one-element argument list for IdKey, created on first use and reused by all
			// four bounds.
			Compound castTarget = CompoundCache.CastTargetList ?? (CompoundCache.CastTargetList = new Compound(CompoundCache.CastTargetAtom, Compound.nil));
			Flowable cellRange = env.lookupVariable(RuleSymbols.Cast).apply(env.lookupVariable(RuleSymbols.DotKey).apply(env.lookupVariable(RuleSymbols.Control).crossCons(env.lookupVariable(RuleSymbols.IdKey).apply(castTarget, null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(RuleSymbols.GetSpreadCellRangeConst).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals);
			return env.lookupVariable(RuleSymbols.Minus).apply(env.lookupVariable(RuleSymbols.DotKey).apply(cellRange.crossCons(env.lookupVariable(RuleSymbols.IdKey).apply(member, null, globals).crossCons(Compound.nil)), null, globals).crossCons(CompoundCache.OneAtom.crossCons(Compound.nil)), null, globals);
		}
		
		/// <summary>
		/// Classifies the first solution of SortBy, trying three cases in order. An IdKey or DotKey
		/// form ending in SortByTrueMemberAtom, or a value equal to SortByTrueValueAtom, gives
		/// Globals.TRUE. The same forms with SortByFalseMemberAtom, or a value equal to OneAtom,
		/// give Globals.FALSE. Anything else is returned through the Else binding.
		/// </summary>
		public Flowable ResolveGoalResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			Sexp expr = env.lookupVariable(RuleSymbols.SortBy).getHead();
			
			Flowable pairs = null;
			Frame cframe = PairFrame.nil;
			// Runs the TRUE patterns before the FALSE ones, so if a value fits both, the result is
			// TRUE.
			if (KStream.theEmptyStream != (pairs = InterleaveSecondBranch(expr, cframe, env, globals)))
			{
				return Globals.TRUE;
			}
			else if (KStream.theEmptyStream != (pairs = InterleaveCollected(expr, cframe, env, globals)))
			{
				return Globals.FALSE;
			}
			else if (KStream.theEmptyStream != (pairs = CollectFrame(expr, PairFrame.nil, env, globals)))
			{
				// CollectFrame has bound Else to the whole expression, so this branch returns the
				// SortBy head unchanged.
				env = env.adjoin((Frame)pairs.getHead());
				return env.lookupVariable(RuleSymbols.Else);
			}
			else
			{
				throw new OutOfTheLanguageException(CompoundCache.ResolveFailureAtom);
			}
		}
		
		/// <summary>
		/// Catch-all pattern: it always yields a frame, binding the entire expression to Else.
		/// </summary>
		public Flowable CollectFrame(Sexp expr, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			Frame cframetmp;
			cframe = cframe.addBinding(new Binding(RuleSymbols.Else, (Flowable)expr));
			cframetmp = cframe;
			return cframetmp;
		}
		
		/// <summary>
		/// Tries the plain identifier form first, then through promise label 16 the member-access
		/// form and, from there through label 15, the literal comparison. cframetmp keeps the
		/// incoming frame for the deferred alternatives, and interleave merges their solution
		/// streams.
		/// </summary>
		public Flowable InterleaveCollected(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			Frame cframetmp;
			cframetmp = cframe;
			Flowable allpairs = null;
			allpairs = MatchFunctorNext(exp, cframe, env, globals);
			return allpairs.interleave(new GenericPromise((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this, 16, new object[] { exp,cframetmp,env,globals }));
		}
		
		/// <summary>
		/// Literal alternative reached through label 15. It returns the frame unchanged only when
		/// the expression is equalp to OneAtom.
		/// </summary>
		public Flowable MatchFalseEquality(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			if (!exp.equalp(CompoundCache.OneAtom))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		
		/// <summary>
		/// Entry point for label 16, which tries the member-access form.
		/// </summary>
		public Flowable ForwardMatch(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			return MatchFunctorGoal(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Matches (DotKey obj (IdKey SortByFalseMemberAtom)). wfeFunctorCheckExpression returns
		/// null when the functor differs; otherwise the cdr of its result is taken as the argument
		/// list.
		/// </summary>
		public Flowable MatchFunctorGoal(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			if (null != (exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.DotKey)))
			{
				return MatchFirstTerm((exp as Compound).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Binds the first argument, whatever it is, to SortByConst. It then requires exactly one
		/// more argument and passes it to MatchTailGoal. For (o (IdKey m)) it binds SortByConst=o
		/// and checks (IdKey m); lists of zero, one, or three or more arguments fail.
		/// </summary>
		public Flowable MatchFirstTerm(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(RuleSymbols.SortByConst, (Flowable)exp.car));
				exp = (Compound)exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			if (exp == Compound.nil || exp.cdr != Compound.nil)
			{
				return KStream.theEmptyStream;;
			}
			else
			{
				return MatchTailGoal(exp.car, cframe, env, globals);
			}
		}
		
		/// <summary>
		/// The member part must itself be an IdKey expression; its arguments are checked next.
		/// </summary>
		public Flowable MatchTailGoal(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			if (null != (exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.IdKey)))
			{
				return MatchNilTail((exp as Compound).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Succeeds only for a one-element list whose element is equalp to SortByFalseMemberAtom:
		/// (m) passes, while () and (m x) fail. The negated disjunction is the test that all three
		/// conditions hold.
		/// </summary>
		public Flowable MatchNilTail(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			if (!(exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp(CompoundCache.SortByFalseMemberAtom)))
			{
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Plain identifier form: (IdKey SortByFalseMemberAtom) with no receiver and nothing bound.
		/// </summary>
		public Flowable MatchFunctorNext(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			if (null != (exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.IdKey)))
			{
				return MatchNilTailAlt((exp as Compound).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Applies the same single-element test against SortByFalseMemberAtom, for the plain
		/// identifier form.
		/// </summary>
		public Flowable MatchNilTailAlt(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			if (!(exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp(CompoundCache.SortByFalseMemberAtom)))
			{
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// TRUE counterpart of InterleaveCollected. It tries the identifier first, then uses labels
		/// 14 and 13 for the member-access and literal forms.
		/// </summary>
		public Flowable InterleaveSecondBranch(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			Frame cframetmp;
			cframetmp = cframe;
			Flowable allpairs = null;
			allpairs = MatchFunctorHead(exp, cframe, env, globals);
			return allpairs.interleave(new GenericPromise((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this, 14, new object[] { exp,cframetmp,env,globals }));
		}
		
		/// <summary>
		/// Literal alternative for the TRUE case, reached through label 13. It compares against
		/// SortByTrueValueAtom.
		/// </summary>
		public Flowable MatchFalseEqualityAlt(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			if (!exp.equalp(CompoundCache.SortByTrueValueAtom))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		
		/// <summary>
		/// Entry point for label 14, which tries the member-access form of the TRUE case.
		/// </summary>
		public Flowable ForwardMatchAlt(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			return MatchFunctorAlt(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Matches (DotKey obj (IdKey SortByTrueMemberAtom)); any other functor fails.
		/// </summary>
		public Flowable MatchFunctorAlt(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			if (null != (exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.DotKey)))
			{
				return MatchFunctorTail((exp as Compound).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Works like MatchFirstTerm: binds the receiver to SortByConst, then requires exactly one
		/// member argument and passes it to MatchFunctorNextAlt.
		/// </summary>
		public Flowable MatchFunctorTail(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(RuleSymbols.SortByConst, (Flowable)exp.car));
				exp = (Compound)exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			if (exp == Compound.nil || exp.cdr != Compound.nil)
			{
				return KStream.theEmptyStream;;
			}
			else
			{
				return MatchFunctorNextAlt(exp.car, cframe, env, globals);
			}
		}
		
		/// <summary>
		/// The member must be an IdKey expression whose only argument is SortByTrueMemberAtom.
		/// </summary>
		public Flowable MatchFunctorNextAlt(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			if (null != (exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.IdKey)))
			{
				return MatchNilTailTwo((exp as Compound).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Succeeds only for a one-element argument list equal to SortByTrueMemberAtom.
		/// </summary>
		public Flowable MatchNilTailTwo(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			if (!(exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp(CompoundCache.SortByTrueMemberAtom)))
			{
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Plain identifier form of the TRUE case, with no receiver.
		/// </summary>
		public Flowable MatchFunctorHead(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			if (null != (exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.IdKey)))
			{
				return MatchNilTailThree((exp as Compound).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Applies the same single-element test against SortByTrueMemberAtom.
		/// </summary>
		public Flowable MatchNilTailThree(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			if (!(exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp(CompoundCache.SortByTrueMemberAtom)))
			{
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Maps the first solution of SortKeyOrder to Globals.TRUE when it names
		/// SortKeyOrderTrueMemberAtom, alone or after a receiver, or equals OneAtom. It maps the
		/// value to Globals.FALSE when it names SortKeyOrderFalseMemberAtom or equals
		/// SortKeyOrderFalseValueAtom. Any other value is returned unchanged. The TRUE tests run
		/// first.
		/// </summary>
		public Flowable EvaluateSecondHead(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			Sexp expr = env.lookupVariable(RuleSymbols.SortKeyOrder).getHead();
			
			Flowable pairs = null;
			Frame cframe = PairFrame.nil;
			if (KStream.theEmptyStream != (pairs = InterleaveFourthBranch(expr, cframe, env, globals)))
			{
				return Globals.TRUE;
			}
			else if (KStream.theEmptyStream != (pairs = InterleaveThirdBranch(expr, cframe, env, globals)))
			{
				return Globals.FALSE;
			}
			else if (KStream.theEmptyStream != (pairs = CollectSecondFrame(expr, PairFrame.nil, env, globals)))
			{
				// CollectSecondFrame binds Else to the whole expression, so any form not
				// recognized here is passed to Param as it is.
				env = env.adjoin((Frame)pairs.getHead());
				return env.lookupVariable(RuleSymbols.Else);
			}
			else
			{
				throw new OutOfTheLanguageException(CompoundCache.ResolveFailureAtom);
			}
		}
		
		/// <summary>
		/// Catch-all for SortKeyOrder: it always yields a frame, with Else bound to the expression.
		/// </summary>
		public Flowable CollectSecondFrame(Sexp expr, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			Frame cframetmp;
			cframe = cframe.addBinding(new Binding(RuleSymbols.Else, (Flowable)expr));
			cframetmp = cframe;
			return cframetmp;
		}
		
		/// <summary>
		/// FALSE branch for SortKeyOrder. It tries the identifier form first, then labels 12 and 11
		/// for the member-access and literal forms.
		/// </summary>
		public Flowable InterleaveThirdBranch(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			Frame cframetmp;
			cframetmp = cframe;
			Flowable allpairs = null;
			allpairs = MatchFunctorHeadThree(exp, cframe, env, globals);
			return allpairs.interleave(new GenericPromise((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this, 12, new object[] { exp,cframetmp,env,globals }));
		}
		
		/// <summary>
		/// Literal alternative reached through label 11. It succeeds only when the expression
		/// equals SortKeyOrderFalseValueAtom.
		/// </summary>
		public Flowable MatchFalseEqualityThree(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			if (!exp.equalp(CompoundCache.SortKeyOrderFalseValueAtom))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		
		/// <summary>
		/// Entry point for label 12, which tries the member-access form of the FALSE branch.
		/// </summary>
		public Flowable ForwardMatchThree(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			return MatchFunctorThree(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Matches (DotKey obj (IdKey SortKeyOrderFalseMemberAtom)).
		/// </summary>
		public Flowable MatchFunctorThree(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			if (null != (exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.DotKey)))
			{
				return MatchFunctorTailThree((exp as Compound).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Binds the receiver to SortKeyOrderConst and requires exactly one further argument, which
		/// must be the IdKey member.
		/// </summary>
		public Flowable MatchFunctorTailThree(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(RuleSymbols.SortKeyOrderConst, (Flowable)exp.car));
				exp = (Compound)exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			if (exp == Compound.nil || exp.cdr != Compound.nil)
			{
				return KStream.theEmptyStream;;
			}
			else
			{
				return MatchFunctorNextThree(exp.car, cframe, env, globals);
			}
		}
		
		/// <summary>
		/// Checks the member part as an IdKey expression.
		/// </summary>
		public Flowable MatchFunctorNextThree(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			if (null != (exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.IdKey)))
			{
				return MatchNilTailFour((exp as Compound).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Succeeds only for the one-element list (SortKeyOrderFalseMemberAtom).
		/// </summary>
		public Flowable MatchNilTailFour(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			if (!(exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp(CompoundCache.SortKeyOrderFalseMemberAtom)))
			{
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Plain identifier form of the FALSE branch.
		/// </summary>
		public Flowable MatchFunctorHeadThree(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			if (null != (exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.IdKey)))
			{
				return MatchNilTailFive((exp as Compound).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Applies the same single-element test against SortKeyOrderFalseMemberAtom.
		/// </summary>
		public Flowable MatchNilTailFive(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			if (!(exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp(CompoundCache.SortKeyOrderFalseMemberAtom)))
			{
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// TRUE branch for SortKeyOrder. It tries the identifier form first, then labels 10 and 9
		/// for the member-access and literal forms.
		/// </summary>
		public Flowable InterleaveFourthBranch(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			Frame cframetmp;
			cframetmp = cframe;
			Flowable allpairs = null;
			allpairs = MatchFunctorHeadFour(exp, cframe, env, globals);
			return allpairs.interleave(new GenericPromise((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this, 10, new object[] { exp,cframetmp,env,globals }));
		}
		
		/// <summary>
		/// Literal alternative reached through label 9. It succeeds only when the expression is
		/// equalp to OneAtom.
		/// </summary>
		public Flowable MatchFalseEqualityFour(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			if (!exp.equalp(CompoundCache.OneAtom))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		
		/// <summary>
		/// Entry point for label 10, which tries the member-access form of the TRUE branch.
		/// </summary>
		public Flowable ForwardMatchFour(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			return MatchFunctorFour(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Matches (DotKey obj (IdKey SortKeyOrderTrueMemberAtom)).
		/// </summary>
		public Flowable MatchFunctorFour(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			if (null != (exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.DotKey)))
			{
				return MatchFunctorTailFour((exp as Compound).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Binds the receiver to SortKeyOrderConst, then requires exactly one member argument.
		/// </summary>
		public Flowable MatchFunctorTailFour(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(RuleSymbols.SortKeyOrderConst, (Flowable)exp.car));
				exp = (Compound)exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			if (exp == Compound.nil || exp.cdr != Compound.nil)
			{
				return KStream.theEmptyStream;;
			}
			else
			{
				return MatchFunctorNextFour(exp.car, cframe, env, globals);
			}
		}
		
		/// <summary>
		/// The member must be an IdKey expression.
		/// </summary>
		public Flowable MatchFunctorNextFour(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			if (null != (exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.IdKey)))
			{
				return MatchNilTailSix((exp as Compound).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Succeeds only for the one-element list (SortKeyOrderTrueMemberAtom).
		/// </summary>
		public Flowable MatchNilTailSix(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			if (!(exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp(CompoundCache.SortKeyOrderTrueMemberAtom)))
			{
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Plain identifier form of the TRUE branch.
		/// </summary>
		public Flowable MatchFunctorHeadFour(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			if (null != (exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.IdKey)))
			{
				return MatchNilTailSeven((exp as Compound).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Applies the same single-element test against SortKeyOrderTrueMemberAtom.
		/// </summary>
		public Flowable MatchNilTailSeven(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			if (!(exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp(CompoundCache.SortKeyOrderTrueMemberAtom)))
			{
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Third step in VerifyConstraints. It calls SortOperationGetSortKeyOrder with (Control
		/// PreStats TRUE) and matches the first result. If that result is (EPair stats order), it
		/// adopts stats as the new PreStats and order as SortKeyOrder; otherwise it returns
		/// Compound.nil and changes nothing.
		/// </summary>
		public Flowable ApplyAssertRule(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			Sexp expr = env.lookupVariable(RuleSymbols.SortOperationGetSortKeyOrder).apply(env.lookupVariable(RuleSymbols.Control).crossCons(env.lookupVariable(RuleSymbols.PreStats).crossCons(Globals.TRUE.crossCons(Compound.nil))), null, globals).getHead();
			Flowable pairs;
			Frame cframe = PairFrame.nil;
			if (KStream.theEmptyStream != (pairs = MatchAssertHead(expr, cframe, env, globals)))
			{
				env = env.adjoin((Frame)pairs.getHead());
				return FinishAssertion(env, globals);
			}
			else
			{
				pairs = PairFrame.nil;
				return Compound.nil;
			}
		}
		
		/// <summary>
		/// Updates and forces PreStats first, then SortKeyOrder. The returned setVariable stream is
		/// forced by VerifyConstraints.
		/// </summary>
		public Flowable FinishAssertion(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			env.setVariable(RuleSymbols.PreStats, env.lookupVariable(RuleSymbols.NewStats)).forceAllSolutions();
			return env.setVariable(RuleSymbols.SortKeyOrder, env.lookupVariable(RuleSymbols.NewSortKeyOrder));
		}
		
		/// <summary>
		/// Only an EPair result is accepted; any other head from the SortOperationGet* call leaves
		/// the values unchanged.
		/// </summary>
		public Flowable MatchAssertHead(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			if (null != (exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.EPair)))
			{
				return BindAssertPair((exp as Compound).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Requires exactly two arguments: (EPair s o) binds NewStats=s and NewSortKeyOrder=o.
		/// </summary>
		public Flowable BindAssertPair(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(RuleSymbols.NewStats, (Flowable)exp.car));
				exp = (Compound)exp.cdr;
				cframe = cframe.addBinding(new Binding(RuleSymbols.NewSortKeyOrder, (Flowable)exp.car));
				exp = (Compound)exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Second step in VerifyConstraints. It works like ApplyAssertRule but calls
		/// SortOperationGetSortKey and, on an EPair, updates PreStats and SortKey.
		/// </summary>
		public Flowable ApplyRetractRule(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			Sexp expr = env.lookupVariable(RuleSymbols.SortOperationGetSortKey).apply(env.lookupVariable(RuleSymbols.Control).crossCons(env.lookupVariable(RuleSymbols.PreStats).crossCons(Globals.TRUE.crossCons(Compound.nil))), null, globals).getHead();
			Flowable pairs;
			Frame cframe = PairFrame.nil;
			if (KStream.theEmptyStream != (pairs = MatchRetractHead(expr, cframe, env, globals)))
			{
				env = env.adjoin((Frame)pairs.getHead());
				return FinishRetract(env, globals);
			}
			else
			{
				pairs = PairFrame.nil;
				return Compound.nil;
			}
		}
		
		/// <summary>
		/// Replaces PreStats with NewStats, then SortKey with NewSortKey, in that order.
		/// </summary>
		public Flowable FinishRetract(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			env.setVariable(RuleSymbols.PreStats, env.lookupVariable(RuleSymbols.NewStats)).forceAllSolutions();
			return env.setVariable(RuleSymbols.SortKey, env.lookupVariable(RuleSymbols.NewSortKey));
		}
		
		/// <summary>
		/// Accepts only an EPair from SortOperationGetSortKey.
		/// </summary>
		public Flowable MatchRetractHead(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			if (null != (exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.EPair)))
			{
				return BindRetractPair((exp as Compound).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Requires exactly two arguments: (EPair s k) binds NewStats=s and NewSortKey=k.
		/// </summary>
		public Flowable BindRetractPair(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(RuleSymbols.NewStats, (Flowable)exp.car));
				exp = (Compound)exp.cdr;
				cframe = cframe.addBinding(new Binding(RuleSymbols.NewSortKey, (Flowable)exp.car));
				exp = (Compound)exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// First step in VerifyConstraints. It calls SortOperationGetSortBy and, on an EPair,
		/// updates PreStats and SortBy before the retract and assert steps run.
		/// </summary>
		public Flowable ApplyDefineRule(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			Sexp expr = env.lookupVariable(RuleSymbols.SortOperationGetSortBy).apply(env.lookupVariable(RuleSymbols.Control).crossCons(env.lookupVariable(RuleSymbols.PreStats).crossCons(Globals.TRUE.crossCons(Compound.nil))), null, globals).getHead();
			Flowable pairs;
			Frame cframe = PairFrame.nil;
			if (KStream.theEmptyStream != (pairs = MatchDefineHead(expr, cframe, env, globals)))
			{
				env = env.adjoin((Frame)pairs.getHead());
				return FinishDefine(env, globals);
			}
			else
			{
				pairs = PairFrame.nil;
				return Compound.nil;
			}
		}
		
		/// <summary>
		/// Replaces PreStats with NewStats, then SortBy with NewSortBy.
		/// </summary>
		public Flowable FinishDefine(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			env.setVariable(RuleSymbols.PreStats, env.lookupVariable(RuleSymbols.NewStats)).forceAllSolutions();
			return env.setVariable(RuleSymbols.SortBy, env.lookupVariable(RuleSymbols.NewSortBy));
		}
		
		/// <summary>
		/// Accepts only an EPair from SortOperationGetSortBy.
		/// </summary>
		public Flowable MatchDefineHead(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			if (null != (exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.EPair)))
			{
				return BindDefinePair((exp as Compound).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Requires exactly two arguments: (EPair s b) binds NewStats=s and NewSortBy=b.
		/// </summary>
		public Flowable BindDefinePair(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(RuleSymbols.NewStats, (Flowable)exp.car));
				exp = (Compound)exp.cdr;
				cframe = cframe.addBinding(new Binding(RuleSymbols.NewSortBy, (Flowable)exp.car));
				exp = (Compound)exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// The statements must be a Seq; its argument list is then searched for the assignment.
		/// </summary>
		public Flowable MatchHeadFunctor(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			if (null != (exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.Seq)))
			{
				return MatchSegmentTail((exp as Compound).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Starts the search with both the scan position and the segment start at the first
		/// statement.
		/// </summary>
		public Flowable MatchSegmentTail(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			return CollectSegmentFrame(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Scans for the first position where ContinueSegment matches. PreStats is bound to a
		/// single SegmentAtom that runs from iseg to the scan position, and setEnd widens it by one
		/// statement after each failed step, so it always covers the statements skipped so far. For
		/// (a b c) where only b matches, a fails, the end moves so PreStats covers (a), and then b
		/// matches. The match is interleaved with promise label 8, which restarts the scan after
		/// the matched statement so that later matches are also offered.
		/// </summary>
		public Flowable CollectSegmentFrame(Compound exp, Compound iseg, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			Frame cframetmp = cframe;
			Flowable allpairs = null;
			SegmentAtom matchedDivision = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(RuleSymbols.PreStats, (Flowable)matchedDivision));
			while (exp != Compound.nil)
			{
				if (KStream.theEmptyStream != (allpairs = ContinueSegment(exp, cframe, env, globals)))
					return allpairs.interleave(new GenericPromise((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this, 8, new object[] { exp,iseg,cframetmp,env,globals }));
				exp = (Compound)exp.cdr;
				matchedDivision.setEnd(exp);
			}
			// When the list is used up, ContinueSegment on Compound.nil returns the empty stream,
			// so a Seq with no matching statement fails.
			return ContinueSegment(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Matches the statement at the scan position with ResolveSegment. For each resulting
		/// frame, label 7 binds PostStats to the statements after it.
		/// </summary>
		public Flowable ContinueSegment(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				return ResolveSegment((exp as Compound).car, cframe, env, globals).flatmap(new GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this, 7, new object[] { (exp as Compound).cdr,env,globals }));
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Continuation reached through label 7; exp is the tail that follows the matched
		/// statement.
		/// </summary>
		public Flowable CollectSegmentRest(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			return BindSegmentAtom(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds PostStats to a SegmentAtom from exp to the end of the list, for example (c) when b
		/// was matched in (a b c).
		/// </summary>
		public Flowable BindSegmentAtom(Compound exp, Compound iseg, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(RuleSymbols.PostStats, (Flowable)(new SegmentAtom(exp, Compound.nil))));
		}
		
		/// <summary>
		/// The matched statement must be an AssignOp expression; its arguments go to ChainSegments.
		/// </summary>
		public Flowable ResolveSegment(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			if (null != (exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.AssignOp)))
			{
				return ChainSegments((exp as Compound).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// The assignment target is checked by MatchFunctorSeventh, which also binds Control. Each
		/// resulting frame goes through label 6 to MatchSingleElement with the remaining arguments.
		/// </summary>
		public Flowable ChainSegments(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				return MatchFunctorSeventh(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this, 6, new object[] { exp.cdr,env,globals }));
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Requires exactly one remaining argument, the assigned value.
		/// </summary>
		public Flowable MatchSingleElement(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				return MatchSingleFrame(exp.car, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// The value may be (IdKey SortActionMemberAtom), a member access that ends in that atom
		/// (label 5), or a literal equal to SortActionValueAtom (label 4). The three alternatives
		/// are interleaved.
		/// </summary>
		public Flowable MatchSingleFrame(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			Frame cframetmp;
			cframetmp = cframe;
			Flowable allpairs = null;
			allpairs = MatchFunctorHeadEight(exp, cframe, env, globals);
			return allpairs.interleave(new GenericPromise((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this, 5, new object[] { exp,cframetmp,env,globals }));
		}
		
		/// <summary>
		/// Literal alternative reached through label 4. It succeeds only when the value equals
		/// SortActionValueAtom.
		/// </summary>
		public Flowable MatchFalseAtom(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			if (!exp.equalp(CompoundCache.SortActionValueAtom))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		
		/// <summary>
		/// Entry point for label 5, which tries the member-access form of the assigned value.
		/// </summary>
		public Flowable ForwardMatchSeven(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			return MatchFunctorSeven(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Matches (DotKey obj (IdKey SortActionMemberAtom)).
		/// </summary>
		public Flowable MatchFunctorSeven(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			if (null != (exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.DotKey)))
			{
				return MatchFunctorTailSeven((exp as Compound).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Binds the receiver to ActionConstants, then requires exactly one member argument.
		/// </summary>
		public Flowable MatchFunctorTailSeven(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(RuleSymbols.ActionConstants, (Flowable)exp.car));
				exp = (Compound)exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			if (exp == Compound.nil || exp.cdr != Compound.nil)
			{
				return KStream.theEmptyStream;;
			}
			else
			{
				return MatchFunctorNextSeven(exp.car, cframe, env, globals);
			}
		}
		
		/// <summary>
		/// The member must be an IdKey expression.
		/// </summary>
		public Flowable MatchFunctorNextSeven(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			if (null != (exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.IdKey)))
			{
				return MatchNilTailEight((exp as Compound).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Succeeds only for the one-element list (SortActionMemberAtom).
		/// </summary>
		public Flowable MatchNilTailEight(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			if (!(exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp(CompoundCache.SortActionMemberAtom)))
			{
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Plain identifier form of the assigned value.
		/// </summary>
		public Flowable MatchFunctorHeadEight(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			if (null != (exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.IdKey)))
			{
				return MatchNilTailNine((exp as Compound).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Applies the same single-element test against SortActionMemberAtom.
		/// </summary>
		public Flowable MatchNilTailNine(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			if (!(exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp(CompoundCache.SortActionMemberAtom)))
			{
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// The assignment target must be a DotKey expression.
		/// </summary>
		public Flowable MatchFunctorSeventh(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			if (null != (exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.DotKey)))
			{
				return MatchSegmentNine((exp as Compound).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Binds the receiver to Control in the match frame without comparing it to the Control
		/// argument of the closure. It then requires exactly one member argument.
		/// </summary>
		public Flowable MatchSegmentNine(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(RuleSymbols.Control, (Flowable)exp.car));
				exp = (Compound)exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			if (exp == Compound.nil || exp.cdr != Compound.nil)
			{
				return KStream.theEmptyStream;;
			}
			else
			{
				return MatchFunctorTen(exp.car, cframe, env, globals);
			}
		}
		
		/// <summary>
		/// The target member must be an IdKey expression.
		/// </summary>
		public Flowable MatchFunctorTen(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			if (null != (exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.IdKey)))
			{
				return MatchNilTailTen((exp as Compound).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Succeeds only when the target member is the one-element list (ActionPropertyAtom).
		/// </summary>
		public Flowable MatchNilTailTen(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			if (!(exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp(CompoundCache.ActionPropertyAtom)))
			{
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Closure id 0 takes exactly three arguments, bound to Control, Stats and Return in that
		/// order.
		/// </summary>
		public Flowable BindThreeOperands(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp.Length() == 3)
			{
				cframe = cframe.addBinding(new Binding(RuleSymbols.Control, (Flowable)exp.car));
				exp = (Compound)exp.cdr;
				cframe = cframe.addBinding(new Binding(RuleSymbols.Stats, (Flowable)exp.car));
				exp = (Compound)exp.cdr;
				cframe = cframe.addBinding(new Binding(RuleSymbols.Return, (Flowable)exp.car));
				exp = (Compound)exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		
		public Flowable ApplyThreeOperands(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			return ApplyThreeOperandsBody(env, globals);
		}
		
		/// <summary>
		/// Searches the SegmentAtom held in Stats for the first statement of the form (AssignOp
		/// (DotKey c (IdKey ExtractedPropertyAtom)) v). It returns (EPair (Segment before ++ after)
		/// v), that is, the statements without that assignment together with its value. Without a
		/// match it returns Compound.nil. The result has the same (EPair stats value) shape that
		/// the Bind*Pair methods take apart.
		/// </summary>
		public Flowable ApplyThreeOperandsBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			Sexp expr = env.lookupVariable(RuleSymbols.Stats).getHead();
			
			Flowable pairs = null;
			Frame cframe = PairFrame.nil;
			// Stats must hold a SegmentAtom; any other value, including a plain Compound, gives no
			// match.
			if (KStream.theEmptyStream != (pairs = MatchSegmentAtom(expr, cframe, env, globals)))
			{
				env = env.adjoin((Frame)pairs.getHead());
				// If b = v is matched in (a b c), PreStats is (a), PostStats is (c), and the
				// result is (EPair (Segment a c) v).
				return env.lookupVariable(RuleSymbols.EPair).apply(env.lookupVariable(RuleSymbols.Segment).apply(env.lookupVariable(RuleSymbols.PreStats).crossAppend(env.lookupVariable(RuleSymbols.PostStats).crossAppend(Compound.nil)), null, globals).crossCons(env.lookupVariable(RuleSymbols.SortByValue).crossCons(Compound.nil)), null, globals);
			}
			else
			{
				pairs = PairFrame.nil;
				return Compound.nil;
			}
		}
		
		/// <summary>
		/// Unwraps the SegmentAtom with segmentValue() so that its statements can be scanned as a
		/// list.
		/// </summary>
		public Flowable MatchSegmentAtom(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			if (exp is SegmentAtom)
			{
				return MatchSegmentValue((exp as SegmentAtom).segmentValue(), cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Starts the scan with the segment start and the scan position both at the first
		/// statement.
		/// </summary>
		public Flowable MatchSegmentValue(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			return CollectSegmentValue(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Performs the same left-to-right scan as CollectSegmentFrame, using CollectSegmentRest2
		/// at each position. Promise label 3 resumes the scan after a match.
		/// </summary>
		public Flowable CollectSegmentValue(Compound exp, Compound iseg, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			Frame cframetmp = cframe;
			Flowable allpairs = null;
			SegmentAtom matchedDivision = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(RuleSymbols.PreStats, (Flowable)matchedDivision));
			while (exp != Compound.nil)
			{
				if (KStream.theEmptyStream != (allpairs = CollectSegmentRest2(exp, cframe, env, globals)))
					return allpairs.interleave(new GenericPromise((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this, 3, new object[] { exp,iseg,cframetmp,env,globals }));
				exp = (Compound)exp.cdr;
				matchedDivision.setEnd(exp);
			}
			// With the list used up, this returns the empty stream, so no match means failure.
			return CollectSegmentRest2(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Matches the statement at the scan position. For each frame, label 2 binds PostStats to
		/// the statements after it.
		/// </summary>
		public Flowable CollectSegmentRest2(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				return MatchFirstElement((exp as Compound).car, cframe, env, globals).flatmap(new GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this, 2, new object[] { (exp as Compound).cdr,env,globals }));
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Continuation reached through label 2; exp is the tail after the matched statement.
		/// </summary>
		public Flowable ForwardSegmentBind(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			return BindSegmentTail(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds PostStats to a SegmentAtom from exp to the end of the list.
		/// </summary>
		public Flowable BindSegmentTail(Compound exp, Compound iseg, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(RuleSymbols.PostStats, (Flowable)(new SegmentAtom(exp, Compound.nil))));
		}
		
		/// <summary>
		/// After the pattern matches, label 1 adds Stmt, bound to the whole statement, to each
		/// resulting frame.
		/// </summary>
		public Flowable MatchFirstElement(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			Flowable allpairs = null;
			allpairs = MatchFunctorFirst(exp, cframe, env, globals);
			return allpairs.flatmap(new GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this, 1, new object[] { exp,env,globals }));
		}
		
		/// <summary>
		/// Records the matched statement under Stmt. This frame is the one ApplyThreeOperandsBody
		/// adjoins.
		/// </summary>
		public Flowable BindFrameSymbol(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(RuleSymbols.Stmt, (Flowable)exp));
			return cframe;
		}
		
		/// <summary>
		/// The statement must be an AssignOp expression.
		/// </summary>
		public Flowable MatchFunctorFirst(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			if (null != (exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.AssignOp)))
			{
				return MatchFunctorFirstRest((exp as Compound).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Matches the target with MatchFunctorSecond. Label 0 then checks that exactly one
		/// argument follows the target and binds it to SortByValue.
		/// </summary>
		public Flowable MatchFunctorFirstRest(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				return MatchFunctorSecond(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this, 0, new object[] { exp.cdr,env,globals }));
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Succeeds only for a single remaining argument, so (target v) binds SortByValue=v while
		/// (target v w) fails.
		/// </summary>
		public Flowable BindSingleTail(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(RuleSymbols.SortByValue, (Flowable)exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// The target must be a DotKey expression.
		/// </summary>
		public Flowable MatchFunctorSecond(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			if (null != (exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.DotKey)))
			{
				return MatchFunctorSecondTail((exp as Compound).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Binds the receiver to Control, then requires exactly one member argument.
		/// </summary>
		public Flowable MatchFunctorSecondTail(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(RuleSymbols.Control, (Flowable)exp.car));
				exp = (Compound)exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			if (exp == Compound.nil || exp.cdr != Compound.nil)
			{
				return KStream.theEmptyStream;;
			}
			else
			{
				return MatchFunctorThird(exp.car, cframe, env, globals);
			}
		}
		
		/// <summary>
		/// The member must be an IdKey expression.
		/// </summary>
		public Flowable MatchFunctorThird(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			if (null != (exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.IdKey)))
			{
				return MatchFunctorThirdTail((exp as Compound).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Succeeds only for the one-element list (ExtractedPropertyAtom).
		/// </summary>
		public Flowable MatchFunctorThirdTail(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			if (!(exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp(CompoundCache.ExtractedPropertyAtom)))
			{
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Resumes deferred work by label. Labels 16, 14, 12, 10 and 5 run a member-access
		/// alternative and interleave it with the next label's literal test (15, 13, 11, 9, 4), so
		/// each three-way choice is spread over two promises. Labels 8 and 3 restart a segment scan
		/// one statement further on. Labels 7, 6, 2, 1 and 0 are flatmap continuations, where arg
		/// is a frame from the previous match and state holds the remaining list, env and globals.
		/// For any other label, the result is null.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable result = null;
			switch (label)
			{
				case 16:
					// state holds exp, the incoming frame, env and globals, and is copied
					// unchanged into the chained promise for label 15.
					result = ForwardMatch((Sexp)state[0], (Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Globals)state[3]).interleave(new GenericPromise((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this, 15, new object[] { state[0], state[1], state[2], state[3] }));
					break;
				case 15:
					result = MatchFalseEquality((Sexp)state[0], (Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Globals)state[3]);
					break;
				case 14:
					result = ForwardMatchAlt((Sexp)state[0], (Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Globals)state[3]).interleave(new GenericPromise((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this, 13, new object[] { state[0], state[1], state[2], state[3] }));
					break;
				case 13:
					result = MatchFalseEqualityAlt((Sexp)state[0], (Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Globals)state[3]);
					break;
				case 12:
					result = ForwardMatchThree((Sexp)state[0], (Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Globals)state[3]).interleave(new GenericPromise((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this, 11, new object[] { state[0], state[1], state[2], state[3] }));
					break;
				case 11:
					result = MatchFalseEqualityThree((Sexp)state[0], (Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Globals)state[3]);
					break;
				case 10:
					result = ForwardMatchFour((Sexp)state[0], (Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Globals)state[3]).interleave(new GenericPromise((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this, 9, new object[] { state[0], state[1], state[2], state[3] }));
					break;
				case 9:
					result = MatchFalseEqualityFour((Sexp)state[0], (Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Globals)state[3]);
					break;
				case 8:
					// state[0] is the list position where the previous match was found. Resuming
					// at its cdr, with the original iseg and frame, gives a fresh PreStats for
					// later matches.
					result = CollectSegmentFrame(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Globals)state[4]);
					break;
				case 7:
					// arg is the frame produced by ResolveSegment; state[0] is the tail after the
					// matched statement.
					result = CollectSegmentRest((Compound)state[0], (Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Globals)state[2]);
					break;
				case 6:
					// arg is the frame from MatchFunctorSeventh; state[0] holds the assignment
					// arguments that follow the target.
					result = MatchSingleElement((Compound)state[0], (Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Globals)state[2]);
					break;
				case 5:
					result = ForwardMatchSeven((Sexp)state[0], (Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Globals)state[3]).interleave(new GenericPromise((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this, 4, new object[] { state[0], state[1], state[2], state[3] }));
					break;
				case 4:
					result = MatchFalseAtom((Sexp)state[0], (Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Globals)state[3]);
					break;
				case 3:
					// Works like label 8, resuming the scan of the segment in
					// ApplyThreeOperandsBody.
					result = CollectSegmentValue(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Globals)state[4]);
					break;
				case 2:
					// arg is the frame from MatchFirstElement; state[0] is the tail after the
					// matched statement.
					result = ForwardSegmentBind((Compound)state[0], (Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Globals)state[2]);
					break;
				case 1:
					// state[0] is the whole matched statement, which is bound to Stmt in arg.
					result = BindFrameSymbol((Sexp)state[0], (Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Globals)state[2]);
					break;
				case 0:
					// state[0] holds the arguments that follow the assignment target.
					result = BindSingleTail((Compound)state[0], (Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Globals)state[2]);
					break;
			}
			return result;
		}
		
		/// <summary>
		/// Selects which of the four bodies apply runs; the constructor sets it and getcopy carries
		/// it over.
		/// </summary>
		public int closureid = 0;
		
		/// <summary>
		/// Only env is passed to the base ClosureAtom; globals is not stored by this constructor.
		/// </summary>
		public RuleClosure3(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) : base(env)
		{
			closureid = cid;
		}
		
		/// <summary>
		/// Binds args with the selected Bind* method and, on success, runs the body in env extended
		/// by the first binding frame. When binding fails, exp decides the outcome:
		/// RuleSymbols.CallXOperator gives the empty stream, any other SymbolAtom is returned as
		/// the result, and anything else throws OutOfTheLanguageException with exp. For closure id
		/// 3 called with three arguments, BindTwoOperands fails, so a SymbolAtom exp is returned.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			Flowable pairs = null;
			switch (closureid)
			{
				case 3:
					pairs = BindTwoOperands(args, env, globals);
					if (KStream.theEmptyStream != pairs)
					{
						result = ApplyTwoOperands(env.adjoin((Frame)pairs.getHead()), globals);
					}
					break;
				case 2:
					pairs = BindPairOperands(args, env, globals);
					if (KStream.theEmptyStream != pairs)
					{
						result = ApplyPairOperandsReversed(env.adjoin((Frame)pairs.getHead()), globals);
					}
					break;
				case 1:
					pairs = BindAssignOperands(args, env, globals);
					if (KStream.theEmptyStream != pairs)
					{
						result = RunAssignment(env.adjoin((Frame)pairs.getHead()), globals);
					}
					break;
				case 0:
					pairs = BindThreeOperands(args, env, globals);
					if (KStream.theEmptyStream != pairs)
					{
						result = ApplyThreeOperands(env.adjoin((Frame)pairs.getHead()), globals);
					}
					break;
			}
			// This check runs after the switch, so a successful binding skips it and keeps the
			// body's result.
			if (KStream.theEmptyStream == pairs)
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
					throw new OutOfTheLanguageException(exp);
				}
			}
			return result;
		}
		
		/// <summary>
		/// Builds a closure with the same closureid on a new environment; the null globals argument
		/// has no effect because the constructor does not use it.
		/// </summary>
		public override ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new RuleClosure3(closureid, env, null);
		}
	}
}
