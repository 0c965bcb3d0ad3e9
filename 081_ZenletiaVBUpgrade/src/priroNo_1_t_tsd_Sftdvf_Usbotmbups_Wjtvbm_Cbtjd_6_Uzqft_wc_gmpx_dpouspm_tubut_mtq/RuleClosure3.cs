namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_gmpx_dpouspm_tubut_mtq
{
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.exceptions;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.utils;
	using System;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	
	/// <summary>
	/// Closure whose behaviour depends on closureid: apply runs the matcher and body for that id,
	/// and call is the re-entry point for the promises and internal functions created during
	/// matching, its labels matching the id values set in this class.
	/// </summary>
	[Serializable()]
	public class RuleClosure3 : ClosureAtom
	{
		
		/// <summary>
		/// Matcher for closure 3: needs at least two arguments, binding CondSymbol to the first,
		/// Stat to the second and RestSymbol to a segment of whatever follows, possibly empty. For
		/// args (c s x y), RestSymbol covers (x y); for (c) or () the result is theEmptyStream,
		/// which sends apply to its mismatch handling.
		/// </summary>
		public Flowable BindPairArguments(Compound exp, Environment env, Globals globals)
		{
			Frame fr = PairFrame.nil;
			if (exp != Compound.nil)
			{
				fr = fr.addBinding(new Binding(VbSymbolAtoms.CondSymbol, (Flowable) exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			if (exp != Compound.nil)
			{
				fr = fr.addBinding(new Binding(VbSymbolAtoms.Stat, (Flowable) exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return BindRestSegment(exp, exp, fr, env, globals);
		}
		
		/// <summary>
		/// Returns the frame itself as the match result, with RestSymbol bound to a segment from
		/// exp to the end of the list; iseg is not read and this step cannot fail.
		/// </summary>
		public Flowable BindRestSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(VbSymbolAtoms.RestSymbol, (Flowable) new SegmentAtom(exp, Compound.nil)));
		}
		
		/// <summary>
		/// Body of closure 3, run with CondSymbol, Stat and RestSymbol bound. It stores ToResArrow
		/// applied to (SeqMarker (IfMarker Cond Stat)) in PartialResult, lets TryClauseAlternatives
		/// rewrite PartialElseIfSegment from that value, and only then passes the RestSymbol
		/// elements to ProcessElseifList, whose result is returned.
		/// </summary>
		public Flowable RunRuleBody(Environment env, Globals globals)
		{
			// forceAllSolutions makes the assignment happen now; TryClauseAlternatives reads
			// PartialResult next, so this step must come first.
			env.setVariable(VbSymbolAtoms.PartialResult, env.lookupVariable(VbSymbolAtoms.ToResArrow).apply(env.lookupVariable(VbSymbolAtoms.SeqMarker).apply(env.lookupVariable(VbSymbolAtoms.IfMarker).apply(env.lookupVariable(VbSymbolAtoms.CondSymbol).crossCons(env.lookupVariable(VbSymbolAtoms.Stat).crossCons(Compound.nil)), (Flowable) null, globals).crossCons(Compound.nil), (Flowable) null, globals).crossCons(Compound.nil), (Flowable) null, globals)).forceAllSolutions();
			// The return value is discarded; only the variables it sets matter, so it is forced
			// before ProcessElseifList runs.
			TryClauseAlternatives(env, globals).forceAllSolutions();
			// RestSymbol holds a segment, so crossAppend passes its elements as the argument list
			// instead of one nested element.
			return env.lookupVariable(VbSymbolAtoms.ProcessElseifList).apply(env.lookupVariable(VbSymbolAtoms.RestSymbol).crossAppend(Compound.nil), (Flowable) null, globals);
		}
		
		/// <summary>
		/// Reads the first value of PartialResult and tries two shapes in order, using only the
		/// first matching frame: (SeqOperator Messages... (IfOperator cond stmt else...) rest...)
		/// for any prefix Messages, then (SeqOperator (SeqOperator Messages... (IfOperator cond
		/// stmt else...) Rest1...) Rest2...). When neither matches, no variable is assigned.
		/// </summary>
		public Flowable TryClauseAlternatives(Environment env, Globals globals)
		{
			Sexp target = env.lookupVariable(VbSymbolAtoms.PartialResult).getHead();
			Flowable fres = null;
			Frame cframe = PairFrame.nil;
			// MatchFirstClause yields frames binding Messages, ConditionSymbol, StatementName,
			// ElseSymbol and RestSymbol; the first one is adjoined so EvaluateNegation can look
			// them up.
			if ((fres = MatchFirstClause(target, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin(((Frame)(Object) fres.getHead()));
				return EvaluateNegation(env, globals);
			}
			else if ((fres = MatchHeadGoal(target, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin(((Frame)(Object) fres.getHead()));
				// If PartialElseIfSegment is non-empty (IsEmptySegment gives FALSE),
				// ProcessPendingGoal merges into it; otherwise PartialElseIfSegment becomes
				// SegmentSymbol of a one-element list holding SegmentSymbol applied to the
				// Messages elements followed by (Epair ConditionSymbol StatementName).
				return (object) env.lookupVariable(VbSymbolAtoms.IsEmptySegment).apply(env.lookupVariable(VbSymbolAtoms.PartialElseIfSegment).crossCons(Compound.nil), (Flowable) null, globals).getHead() == (object) Globals.FALSE ? ProcessPendingGoal(env, globals) : env.setVariable(VbSymbolAtoms.PartialElseIfSegment, env.lookupVariable(VbSymbolAtoms.SegmentSymbol).apply(env.lookupVariable(VbSymbolAtoms.SegmentSymbol).apply(env.lookupVariable(VbSymbolAtoms.Messages).crossAppend(env.lookupVariable(VbSymbolAtoms.Epair).apply(env.lookupVariable(VbSymbolAtoms.ConditionSymbol).crossCons(env.lookupVariable(VbSymbolAtoms.StatementName).crossCons(Compound.nil)), (Flowable) null, globals).crossCons(Compound.nil)), (Flowable) null, globals).crossCons(Compound.nil), (Flowable) null, globals));
			}
			else
			{
				// No shape matched; RunRuleBody ignores this nil.
				return Compound.nil;
			}
		}
		
		/// <summary>
		/// Used when PartialElseIfSegment already has content: takes its first element into Tmp,
		/// rewrites Tmp with MatchClauseGoals, rebuilds PartialElseIfSegment as the rewritten first
		/// element followed by the original rest, then puts (Epair ConditionSymbol StatementName)
		/// in front. Each assignment is forced at once because the next step reads the variable
		/// just written.
		/// </summary>
		public Flowable ProcessPendingGoal(Environment env, Globals globals)
		{
			// SegmentFirst gives the first element; MatchClauseGoals reads Tmp, so this must be
			// assigned before the next step.
			env.setVariable(VbSymbolAtoms.Tmp, env.lookupVariable(VbSymbolAtoms.SegmentFirst).apply(env.lookupVariable(VbSymbolAtoms.PartialElseIfSegment).crossCons(Compound.nil), (Flowable) null, globals)).forceAllSolutions();
			env.setVariable(VbSymbolAtoms.Tmp, MatchClauseGoals(env, globals)).forceAllSolutions();
			// SegmentRest still reads the old PartialElseIfSegment, because the argument is
			// evaluated before setVariable replaces it; the new value is SegmentSymbol of
			// (SegmentSymbol Tmp) followed by those remaining elements.
			env.setVariable(VbSymbolAtoms.PartialElseIfSegment, env.lookupVariable(VbSymbolAtoms.SegmentSymbol).apply(env.lookupVariable(VbSymbolAtoms.SegmentSymbol).apply(env.lookupVariable(VbSymbolAtoms.Tmp).crossCons(Compound.nil), (Flowable) null, globals).crossAppend(env.lookupVariable(VbSymbolAtoms.SegmentRest).apply(env.lookupVariable(VbSymbolAtoms.PartialElseIfSegment).crossCons(Compound.nil), (Flowable) null, globals).crossAppend(Compound.nil)), (Flowable) null, globals)).forceAllSolutions();
			// Final step and return value: the new Epair comes first, then the elements of the
			// segment built in the previous step.
			return env.setVariable(VbSymbolAtoms.PartialElseIfSegment, env.lookupVariable(VbSymbolAtoms.SegmentSymbol).apply(env.lookupVariable(VbSymbolAtoms.SegmentSymbol).apply(env.lookupVariable(VbSymbolAtoms.Epair).apply(env.lookupVariable(VbSymbolAtoms.ConditionSymbol).crossCons(env.lookupVariable(VbSymbolAtoms.StatementName).crossCons(Compound.nil)), (Flowable) null, globals).crossCons(Compound.nil), (Flowable) null, globals).crossAppend(env.lookupVariable(VbSymbolAtoms.PartialElseIfSegment).crossAppend(Compound.nil)), (Flowable) null, globals));
		}
		
		/// <summary>
		/// Rewrites Tmp's first value so that the statements bound to Messages by
		/// TryClauseAlternatives are attached to its last Epair. Six shapes are tried in order and
		/// the first match wins. Where the statement part is (SeqOperator Statement1...), Messages
		/// is appended after Statement1; where it is (NopOperator) with no arguments, it becomes
		/// (SeqOperator Messages...). If nothing matches, the result is just (SeqOperator
		/// Messages...).
		/// </summary>
		public Flowable MatchClauseGoals(Environment env, Globals globals)
		{
			Sexp target = env.lookupVariable(VbSymbolAtoms.Tmp).getHead();
			Flowable fres = null;
			Frame cframe = PairFrame.nil;
			// First shape: a segment ending in (Epair Condition1 (SeqOperator Statement1...)),
			// with Messages1 the prefix before it; the result is SegmentSymbol of Messages1 then
			// (Epair Condition1 (SeqOperator Statement1... Messages...)).
			if ((fres = MatchSegmentTail(target, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin(((Frame)(Object) fres.getHead()));
				return env.lookupVariable(VbSymbolAtoms.SegmentSymbol).apply(env.lookupVariable(VbSymbolAtoms.Messages1).crossAppend(env.lookupVariable(VbSymbolAtoms.Epair).apply(env.lookupVariable(VbSymbolAtoms.Condition1).crossCons(env.lookupVariable(VbSymbolAtoms.SeqOperator).apply(env.lookupVariable(VbSymbolAtoms.Statement1).crossAppend(env.lookupVariable(VbSymbolAtoms.Messages).crossAppend(Compound.nil)), (Flowable) null, globals).crossCons(Compound.nil)), (Flowable) null, globals).crossCons(Compound.nil)), (Flowable) null, globals);
			}
			else if ((fres = MatchSegmentHead(target, cframe, env, globals)) != KStream.theEmptyStream)
			{
				// Second shape: a segment ending in (Epair Condition1 (NopOperator)); the empty
				// statement is replaced by (SeqOperator Messages...).
				env = env.adjoin(((Frame)(Object) fres.getHead()));
				return env.lookupVariable(VbSymbolAtoms.SegmentSymbol).apply(env.lookupVariable(VbSymbolAtoms.Messages1).crossAppend(env.lookupVariable(VbSymbolAtoms.Epair).apply(env.lookupVariable(VbSymbolAtoms.Condition1).crossCons(env.lookupVariable(VbSymbolAtoms.SeqOperator).apply(env.lookupVariable(VbSymbolAtoms.Messages).crossAppend(Compound.nil), (Flowable) null, globals).crossCons(Compound.nil)), (Flowable) null, globals).crossCons(Compound.nil)), (Flowable) null, globals);
			}
			else if ((fres = CheckFunctorStepEleven(target, cframe, env, globals)) != KStream.theEmptyStream)
			{
				// Third shape: a bare (Epair Condition1 (SeqOperator Statement1...)); Messages is
				// added to the end of its statement list.
				env = env.adjoin(((Frame)(Object) fres.getHead()));
				return env.lookupVariable(VbSymbolAtoms.Epair).apply(env.lookupVariable(VbSymbolAtoms.Condition1).crossCons(env.lookupVariable(VbSymbolAtoms.SeqOperator).apply(env.lookupVariable(VbSymbolAtoms.Statement1).crossAppend(env.lookupVariable(VbSymbolAtoms.Messages).crossAppend(Compound.nil)), (Flowable) null, globals).crossCons(Compound.nil)), (Flowable) null, globals);
			}
			else if ((fres = CheckFunctorStepNine(target, cframe, env, globals)) != KStream.theEmptyStream)
			{
				// Fourth shape: a bare (Epair Condition1 (NopOperator)); the statement becomes
				// (SeqOperator Messages...).
				env = env.adjoin(((Frame)(Object) fres.getHead()));
				return env.lookupVariable(VbSymbolAtoms.Epair).apply(env.lookupVariable(VbSymbolAtoms.Condition1).crossCons(env.lookupVariable(VbSymbolAtoms.SeqOperator).apply(env.lookupVariable(VbSymbolAtoms.Messages).crossAppend(Compound.nil), (Flowable) null, globals).crossCons(Compound.nil)), (Flowable) null, globals);
			}
			else if ((fres = CheckFunctorStepFive(target, cframe, env, globals)) != KStream.theEmptyStream)
			{
				// Fifth shape: (SeqOperator (SeqOperator Messages1... (Epair Condition1
				// (SeqOperator Statement1...)))) with exactly one argument in the outer form; both
				// SeqOperator layers are rebuilt around the extended Epair.
				env = env.adjoin(((Frame)(Object) fres.getHead()));
				return env.lookupVariable(VbSymbolAtoms.SeqOperator).apply(env.lookupVariable(VbSymbolAtoms.SeqOperator).apply(env.lookupVariable(VbSymbolAtoms.Messages1).crossAppend(env.lookupVariable(VbSymbolAtoms.Epair).apply(env.lookupVariable(VbSymbolAtoms.Condition1).crossCons(env.lookupVariable(VbSymbolAtoms.SeqOperator).apply(env.lookupVariable(VbSymbolAtoms.Statement1).crossAppend(env.lookupVariable(VbSymbolAtoms.Messages).crossAppend(Compound.nil)), (Flowable) null, globals).crossCons(Compound.nil)), (Flowable) null, globals).crossCons(Compound.nil)), (Flowable) null, globals).crossCons(Compound.nil), (Flowable) null, globals);
			}
			else if ((fres = CheckFunctorStepOne(target, cframe, env, globals)) != KStream.theEmptyStream)
			{
				// Sixth shape: the same double wrapping, but ending in (Epair Condition1
				// (NopOperator)).
				env = env.adjoin(((Frame)(Object) fres.getHead()));
				return env.lookupVariable(VbSymbolAtoms.SeqOperator).apply(env.lookupVariable(VbSymbolAtoms.SeqOperator).apply(env.lookupVariable(VbSymbolAtoms.Messages1).crossAppend(env.lookupVariable(VbSymbolAtoms.Epair).apply(env.lookupVariable(VbSymbolAtoms.Condition1).crossCons(env.lookupVariable(VbSymbolAtoms.SeqOperator).apply(env.lookupVariable(VbSymbolAtoms.Messages).crossAppend(Compound.nil), (Flowable) null, globals).crossCons(Compound.nil)), (Flowable) null, globals).crossCons(Compound.nil)), (Flowable) null, globals).crossCons(Compound.nil), (Flowable) null, globals);
			}
			else
			{
				// Fallback adjoins an empty frame so lookups still reach the outer environment;
				// the old value of Tmp is not part of the result.
				fres = PairFrame.nil;
				env = env.adjoin(((Frame)(Object) fres.getHead()));
				return env.lookupVariable(VbSymbolAtoms.SeqOperator).apply(env.lookupVariable(VbSymbolAtoms.Messages).crossAppend(Compound.nil), (Flowable) null, globals);
			}
		}
		
		/// <summary>
		/// Outer SeqOperator layer of the sixth shape; its arguments must be a single item, which
		/// is checked for an inner SeqOperator.
		/// </summary>
		public Flowable CheckFunctorStepOne(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, VbSymbolAtoms.SeqOperator)) != null)
			{
				return ExtractSingleFrame(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Accepts only a one-element list: for (x) it goes on to match x, for () or (x y) it
		/// fails.
		/// </summary>
		public Flowable ExtractSingleFrame(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp != Compound.nil && exp.cdr == Compound.nil))
			{
				return CheckFunctorStepTwo(exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Inner SeqOperator layer; its arguments go to the Messages1 prefix search.
		/// </summary>
		public Flowable CheckFunctorStepTwo(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, VbSymbolAtoms.SeqOperator)) != null)
			{
				return CollectArgumentSegment(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Starts the prefix search with an empty Messages1, since iseg and exp both point at the
		/// head of the list.
		/// </summary>
		public Flowable CollectArgumentSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return InterleaveSegmentMatches(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Finds Messages1 as a prefix of the list such that the remainder matches the rest of the
		/// pattern. vseg spans iseg up to exp and is bound before the loop; each failed attempt
		/// advances exp and moves vseg's end, so the bound object grows without rebuilding the
		/// frame. For (a b (Epair c (NopOperator))), prefixes of length 0 and 1 fail because more
		/// than one element remains, and length 2 matches with Messages1 = (a b). On success, the
		/// matches are interleaved with a promise (label 10) that resumes one element further from
		/// cframe0, the frame before Messages1 was bound.
		/// </summary>
		public Flowable InterleaveSegmentMatches(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame cframe0 = cframe;
			Flowable fres = null;
			SegmentAtom vseg = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(VbSymbolAtoms.Messages1, (Flowable) vseg));
			while (exp != Compound.nil)
			{
				if ((fres = ExtractLastArgument(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					Flowable f1 = fres;
					RuleClosure3 closk = this;
					int id = 10;
					return f1.interleave(new GenericPromise(closk, id, exp,iseg,cframe0,env,globals));
				}
				exp = exp.cdr;
				vseg.setEnd(exp);
			}
			// Reached only after every prefix failed; exp is nil here, so this try yields
			// theEmptyStream.
			return ExtractLastArgument(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// After Messages1 exactly one element must remain, the final Epair.
		/// </summary>
		public Flowable ExtractLastArgument(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp != Compound.nil && exp.cdr == Compound.nil))
			{
				return CheckFunctorStepThree(exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// That element must be an Epair form; its arguments go on to bind Condition1.
		/// </summary>
		public Flowable CheckFunctorStepThree(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, VbSymbolAtoms.Epair)) != null)
			{
				return BindThirdArgument(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Binds Condition1 to the first Epair argument and requires exactly one more argument, the
		/// statement part; (Epair c) or (Epair c s t) fail.
		/// </summary>
		public Flowable BindThirdArgument(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(VbSymbolAtoms.Condition1, (Flowable) exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			if ((exp != Compound.nil && exp.cdr == Compound.nil))
			{
				return CheckFunctorStepFour(exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// The statement part must be a NopOperator form.
		/// </summary>
		public Flowable CheckFunctorStepFour(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, VbSymbolAtoms.NopOperator)) != null)
			{
				return ReturnFrameIfEnd(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// NopOperator must have no arguments; then the accumulated frame is the single match
		/// result.
		/// </summary>
		public Flowable ReturnFrameIfEnd(Compound exp, Frame cframe, Environment env, Globals globals)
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
		/// Outer SeqOperator layer of the fifth shape; same structure as CheckFunctorStepOne, but
		/// the final Epair must carry a SeqOperator statement.
		/// </summary>
		public Flowable CheckFunctorStepFive(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, VbSymbolAtoms.SeqOperator)) != null)
			{
				return ExtractFifthArgument(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// The outer SeqOperator must hold exactly one argument.
		/// </summary>
		public Flowable ExtractFifthArgument(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp != Compound.nil && exp.cdr == Compound.nil))
			{
				return CheckFunctorStepSix(exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Inner SeqOperator layer; its arguments go to the Messages1 prefix search.
		/// </summary>
		public Flowable CheckFunctorStepSix(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, VbSymbolAtoms.SeqOperator)) != null)
			{
				return CollectSixthSegment(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Starts the prefix search with an empty Messages1.
		/// </summary>
		public Flowable CollectSixthSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return InterleaveSegmentMatchesB(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Same prefix search as InterleaveSegmentMatches, but the single remaining element must be
		/// (Epair Condition1 (SeqOperator Statement1...)), and further splits resume through label
		/// 9.
		/// </summary>
		public Flowable InterleaveSegmentMatchesB(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame cframe0 = cframe;
			Flowable fres = null;
			SegmentAtom vseg = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(VbSymbolAtoms.Messages1, (Flowable) vseg));
			while (exp != Compound.nil)
			{
				if ((fres = ExtractSeventhArgument(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					Flowable f1 = fres;
					RuleClosure3 closk = this;
					int id = 9;
					return f1.interleave(new GenericPromise(closk, id, exp,iseg,cframe0,env,globals));
				}
				exp = exp.cdr;
				vseg.setEnd(exp);
			}
			return ExtractSeventhArgument(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Exactly one element must remain after Messages1.
		/// </summary>
		public Flowable ExtractSeventhArgument(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp != Compound.nil && exp.cdr == Compound.nil))
			{
				return CheckFunctorStepSeven(exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// That element must be an Epair form.
		/// </summary>
		public Flowable CheckFunctorStepSeven(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, VbSymbolAtoms.Epair)) != null)
			{
				return BindFourthArgument(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Binds Condition1 and requires exactly one further argument for the statement.
		/// </summary>
		public Flowable BindFourthArgument(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(VbSymbolAtoms.Condition1, (Flowable) exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			if ((exp != Compound.nil && exp.cdr == Compound.nil))
			{
				return CheckFunctorStepEight(exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// The statement must be a SeqOperator form; all of its arguments become Statement1.
		/// </summary>
		public Flowable CheckFunctorStepEight(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, VbSymbolAtoms.SeqOperator)) != null)
			{
				return CollectEighthSegment(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable CollectEighthSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindSegmentAtomTail(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Statement1 spans exp to the end of the list, possibly empty; this step cannot fail.
		/// </summary>
		public Flowable BindSegmentAtomTail(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(VbSymbolAtoms.Statement1, (Flowable) new SegmentAtom(exp, Compound.nil)));
		}
		
		/// <summary>
		/// Fourth shape tried by MatchClauseGoals: a bare (Epair Condition1 (NopOperator)).
		/// </summary>
		public Flowable CheckFunctorStepNine(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, VbSymbolAtoms.Epair)) != null)
			{
				return BindFifthArgument(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Binds Condition1 and requires exactly one statement argument.
		/// </summary>
		public Flowable BindFifthArgument(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(VbSymbolAtoms.Condition1, (Flowable) exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			if ((exp != Compound.nil && exp.cdr == Compound.nil))
			{
				return CheckFunctorStepTen(exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// The statement must be a NopOperator form.
		/// </summary>
		public Flowable CheckFunctorStepTen(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, VbSymbolAtoms.NopOperator)) != null)
			{
				return ReturnFrameIfEndB(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// NopOperator must have no arguments for the match to succeed.
		/// </summary>
		public Flowable ReturnFrameIfEndB(Compound exp, Frame cframe, Environment env, Globals globals)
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
		/// Third shape tried by MatchClauseGoals: a bare (Epair Condition1 (SeqOperator
		/// Statement1...)).
		/// </summary>
		public Flowable CheckFunctorStepEleven(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, VbSymbolAtoms.Epair)) != null)
			{
				return BindSixthArgument(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Binds Condition1 and requires exactly one statement argument.
		/// </summary>
		public Flowable BindSixthArgument(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(VbSymbolAtoms.Condition1, (Flowable) exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			if ((exp != Compound.nil && exp.cdr == Compound.nil))
			{
				return CheckFunctorStepTwelve(exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// The statement must be a SeqOperator form.
		/// </summary>
		public Flowable CheckFunctorStepTwelve(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, VbSymbolAtoms.SeqOperator)) != null)
			{
				return CollectTwelfthSegment(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable CollectTwelfthSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindLastSegment(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Statement1 covers all arguments of that SeqOperator, possibly none; this step cannot
		/// fail.
		/// </summary>
		public Flowable BindLastSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(VbSymbolAtoms.Statement1, (Flowable) new SegmentAtom(exp, Compound.nil)));
		}
		
		/// <summary>
		/// Second shape tried by MatchClauseGoals: the value must itself be a SegmentAtom, and its
		/// elements are searched rather than the atom.
		/// </summary>
		public Flowable MatchSegmentHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is SegmentAtom)
			{
				return CollectSegmentHeadValue(((SegmentAtom) exp).segmentValue(), cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable CollectSegmentHeadValue(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return InterleaveSegmentMatchesC(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Prefix search for the second shape; the single remaining element must be (Epair
		/// Condition1 (NopOperator)), and further splits resume through label 8.
		/// </summary>
		public Flowable InterleaveSegmentMatchesC(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame cframe0 = cframe;
			Flowable fres = null;
			SegmentAtom vseg = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(VbSymbolAtoms.Messages1, (Flowable) vseg));
			while (exp != Compound.nil)
			{
				if ((fres = ExtractFinalArgument(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					Flowable f1 = fres;
					RuleClosure3 closk = this;
					int id = 8;
					return f1.interleave(new GenericPromise(closk, id, exp,iseg,cframe0,env,globals));
				}
				exp = exp.cdr;
				vseg.setEnd(exp);
			}
			return ExtractFinalArgument(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Exactly one element must follow Messages1.
		/// </summary>
		public Flowable ExtractFinalArgument(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp != Compound.nil && exp.cdr == Compound.nil))
			{
				return CheckFunctorStepThirteen(exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// The final element must be an Epair form.
		/// </summary>
		public Flowable CheckFunctorStepThirteen(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, VbSymbolAtoms.Epair)) != null)
			{
				return BindSeventhArgument(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Binds Condition1; exactly one statement argument must follow.
		/// </summary>
		public Flowable BindSeventhArgument(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(VbSymbolAtoms.Condition1, (Flowable) exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			if ((exp != Compound.nil && exp.cdr == Compound.nil))
			{
				return CheckFunctorStepFourteen(exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// The statement must be a NopOperator form.
		/// </summary>
		public Flowable CheckFunctorStepFourteen(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, VbSymbolAtoms.NopOperator)) != null)
			{
				return ReturnFrameIfEndC(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Succeeds only when NopOperator has no arguments.
		/// </summary>
		public Flowable ReturnFrameIfEndC(Compound exp, Frame cframe, Environment env, Globals globals)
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
		/// First shape tried by MatchClauseGoals: a SegmentAtom whose last element is (Epair
		/// Condition1 (SeqOperator Statement1...)).
		/// </summary>
		public Flowable MatchSegmentTail(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is SegmentAtom)
			{
				return CollectSegmentTailValue(((SegmentAtom) exp).segmentValue(), cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable CollectSegmentTailValue(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return InterleaveSegmentMatchesD(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Prefix search for the first shape; further splits resume through label 7.
		/// </summary>
		public Flowable InterleaveSegmentMatchesD(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame cframe0 = cframe;
			Flowable fres = null;
			SegmentAtom vseg = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(VbSymbolAtoms.Messages1, (Flowable) vseg));
			while (exp != Compound.nil)
			{
				if ((fres = ExtractTailArgument(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					Flowable f1 = fres;
					RuleClosure3 closk = this;
					int id = 7;
					return f1.interleave(new GenericPromise(closk, id, exp,iseg,cframe0,env,globals));
				}
				exp = exp.cdr;
				vseg.setEnd(exp);
			}
			return ExtractTailArgument(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Exactly one element must follow Messages1.
		/// </summary>
		public Flowable ExtractTailArgument(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp != Compound.nil && exp.cdr == Compound.nil))
			{
				return CheckFunctorStepFifteen(exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// The final element must be an Epair form.
		/// </summary>
		public Flowable CheckFunctorStepFifteen(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, VbSymbolAtoms.Epair)) != null)
			{
				return BindEighthArgument(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Binds Condition1; exactly one statement argument must follow.
		/// </summary>
		public Flowable BindEighthArgument(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(VbSymbolAtoms.Condition1, (Flowable) exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			if ((exp != Compound.nil && exp.cdr == Compound.nil))
			{
				return CheckFunctorStepSixteen(exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// The statement must be a SeqOperator form; its arguments become Statement1.
		/// </summary>
		public Flowable CheckFunctorStepSixteen(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, VbSymbolAtoms.SeqOperator)) != null)
			{
				return CollectSixteenthSegment(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable CollectSixteenthSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindLastSegmentB(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Statement1 spans all of the SeqOperator's arguments; this step cannot fail.
		/// </summary>
		public Flowable BindLastSegmentB(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(VbSymbolAtoms.Statement1, (Flowable) new SegmentAtom(exp, Compound.nil)));
		}
		
		/// <summary>
		/// Second shape of TryClauseAlternatives: the head of PartialResult must be a SeqOperator
		/// form whose first argument is itself a SeqOperator form containing an IfOperator form.
		/// </summary>
		public Flowable MatchHeadGoal(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, VbSymbolAtoms.SeqOperator)) != null)
			{
				return FlatmapGoalList(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Matches the first argument and flatmaps each frame it yields through label 6 to bind
		/// Rest2 to the remaining arguments; an empty argument list fails.
		/// </summary>
		public Flowable FlatmapGoalList(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable f1 = CheckGoalFunctor(exp.car, cframe, env, globals);
				RuleClosure3 closk = this;
				int id = 6;
				return f1.flatmap(new GenericInternalFunction(closk, id, exp.cdr,env,globals));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Called through label 6 with the frame from the first argument.
		/// </summary>
		public Flowable BindGoalTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindGoalSegment(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Rest2 covers exp to the end, possibly empty.
		/// </summary>
		public Flowable BindGoalSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(VbSymbolAtoms.Rest2, (Flowable) new SegmentAtom(exp, Compound.nil)));
		}
		
		/// <summary>
		/// The first argument must be a SeqOperator form; its arguments are split into Messages, an
		/// IfOperator form and Rest1.
		/// </summary>
		public Flowable CheckGoalFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, VbSymbolAtoms.SeqOperator)) != null)
			{
				return CollectGoalSegment(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable CollectGoalSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return InterleaveGoalMatches(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Like the other prefix searches but binds Messages, and the tail may have any length: it
		/// must start with an IfOperator form, and Rest1 takes what follows. For (a (IfOperator c
		/// s) b), length 0 fails because a is not an IfOperator form, and length 1 matches with
		/// Messages = (a) and Rest1 = (b). Further splits resume through label 5, so a later
		/// IfOperator form can also yield a frame.
		/// </summary>
		public Flowable InterleaveGoalMatches(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame cframe0 = cframe;
			Flowable fres = null;
			SegmentAtom vseg = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(VbSymbolAtoms.Messages, (Flowable) vseg));
			while (exp != Compound.nil)
			{
				if ((fres = ExtractGoalHead(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					Flowable f1 = fres;
					RuleClosure3 closk = this;
					int id = 5;
					return f1.interleave(new GenericPromise(closk, id, exp,iseg,cframe0,env,globals));
				}
				exp = exp.cdr;
				vseg.setEnd(exp);
			}
			// exp is nil here, so this try yields theEmptyStream.
			return ExtractGoalHead(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Matches the head element with CheckGoalStep and flatmaps each resulting frame through
		/// label 4 to bind Rest1 to the elements after it.
		/// </summary>
		public Flowable ExtractGoalHead(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable f1 = CheckGoalStep(exp.car, cframe, env, globals);
				RuleClosure3 closk = this;
				int id = 4;
				return f1.flatmap(new GenericInternalFunction(closk, id, exp.cdr,env,globals));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable BindGoalFrame(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindGoalSegmentB(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Rest1 spans the elements after the IfOperator form, possibly none.
		/// </summary>
		public Flowable BindGoalSegmentB(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(VbSymbolAtoms.Rest1, (Flowable) new SegmentAtom(exp, Compound.nil)));
		}
		
		/// <summary>
		/// The head element must be an IfOperator form.
		/// </summary>
		public Flowable CheckGoalStep(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, VbSymbolAtoms.IfOperator)) != null)
			{
				return BindGoalPair(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// IfOperator needs at least two arguments: ConditionSymbol, then StatementName, then any
		/// remaining arguments as ElseSymbol; (IfOperator c) fails.
		/// </summary>
		public Flowable BindGoalPair(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(VbSymbolAtoms.ConditionSymbol, (Flowable) exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(VbSymbolAtoms.StatementName, (Flowable) exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return BindGoalRest(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// ElseSymbol spans the IfOperator arguments after the first two, possibly empty.
		/// </summary>
		public Flowable BindGoalRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(VbSymbolAtoms.ElseSymbol, (Flowable) new SegmentAtom(exp, Compound.nil)));
		}
		
		/// <summary>
		/// Runs when the first shape of TryClauseAlternatives matched. When Messages is non-empty,
		/// AddPreStats from StatementsControl is called with its elements; in both cases (Epair
		/// ConditionSymbol StatementName) goes in front of the elements of PartialElseIfSegment,
		/// and the result becomes its new value.
		/// </summary>
		public Flowable EvaluateNegation(Environment env, Globals globals)
		{
			Flowable notResult;
			// IsEmptySegment returning anything other than FALSE means Messages is empty, so
			// notResult is FALSE and the call below is skipped.
			if ((object) env.lookupVariable(VbSymbolAtoms.IsEmptySegment).apply(env.lookupVariable(VbSymbolAtoms.Messages).crossCons(Compound.nil), (Flowable) null, globals).getHead() != (object) Globals.FALSE)
			{
				notResult = Globals.FALSE;
			}
			else
			{
				notResult = Globals.TRUE;
			}
			((object) notResult.getHead() == (object) Globals.FALSE ? Globals.TRUE : MUtils.the_sexecuting(VbSymbolAtoms.AddPreStats, env.lookupVariable(VbSymbolAtoms.StatementsControl)).apply(env.lookupVariable(VbSymbolAtoms.Messages).crossAppend(Compound.nil), (Flowable) null, globals)).forceAllSolutions();
			return env.setVariable(VbSymbolAtoms.PartialElseIfSegment, env.lookupVariable(VbSymbolAtoms.SegmentSymbol).apply(env.lookupVariable(VbSymbolAtoms.Epair).apply(env.lookupVariable(VbSymbolAtoms.ConditionSymbol).crossCons(env.lookupVariable(VbSymbolAtoms.StatementName).crossCons(Compound.nil)), (Flowable) null, globals).crossCons(env.lookupVariable(VbSymbolAtoms.PartialElseIfSegment).crossAppend(Compound.nil)), (Flowable) null, globals));
		}
		
		/// <summary>
		/// First shape of TryClauseAlternatives: the head of PartialResult must be a SeqOperator
		/// form whose arguments split into Messages, an IfOperator form and RestSymbol.
		/// </summary>
		public Flowable MatchFirstClause(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, VbSymbolAtoms.SeqOperator)) != null)
			{
				return CollectFirstClause(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable CollectFirstClause(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return InterleaveClauseMatches(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Prefix search binding Messages, with further splits through label 3, so the first
		/// IfOperator form after the shortest prefix gives the first frame. For (a b (IfOperator c
		/// s e)), Messages = (a b), ElseSymbol = (e) and RestSymbol is empty.
		/// </summary>
		public Flowable InterleaveClauseMatches(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame cframe0 = cframe;
			Flowable fres = null;
			SegmentAtom vseg = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(VbSymbolAtoms.Messages, (Flowable) vseg));
			while (exp != Compound.nil)
			{
				if ((fres = FlatmapClauseList(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					Flowable f1 = fres;
					RuleClosure3 closk = this;
					int id = 3;
					return f1.interleave(new GenericPromise(closk, id, exp,iseg,cframe0,env,globals));
				}
				exp = exp.cdr;
				vseg.setEnd(exp);
			}
			// exp is nil here, so this try yields theEmptyStream.
			return FlatmapClauseList(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// The head must match CheckClauseFunctor; each resulting frame goes through label 2 to
		/// bind RestSymbol to the elements after it.
		/// </summary>
		public Flowable FlatmapClauseList(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable f1 = CheckClauseFunctor(exp.car, cframe, env, globals);
				RuleClosure3 closk = this;
				int id = 2;
				return f1.flatmap(new GenericInternalFunction(closk, id, exp.cdr,env,globals));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable BindClauseFrame(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindClauseSegment(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// RestSymbol spans the elements after the IfOperator form, possibly none.
		/// </summary>
		public Flowable BindClauseSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(VbSymbolAtoms.RestSymbol, (Flowable) new SegmentAtom(exp, Compound.nil)));
		}
		
		/// <summary>
		/// The element must be an IfOperator form.
		/// </summary>
		public Flowable CheckClauseFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, VbSymbolAtoms.IfOperator)) != null)
			{
				return BindClausePair(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Binds ConditionSymbol and StatementName to the first two IfOperator arguments and the
		/// rest as ElseSymbol; fewer than two arguments fail.
		/// </summary>
		public Flowable BindClausePair(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(VbSymbolAtoms.ConditionSymbol, (Flowable) exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(VbSymbolAtoms.StatementName, (Flowable) exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return BindClauseRest(exp, exp, cframe, env, globals);
		}
		
		public Flowable BindClauseRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(VbSymbolAtoms.ElseSymbol, (Flowable) new SegmentAtom(exp, Compound.nil)));
		}
		
		/// <summary>
		/// Matcher for closure 2: exactly one argument, bound to ElseStat; any other count gives
		/// theEmptyStream.
		/// </summary>
		public Flowable ExtractSingleAtom(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if ((exp != Compound.nil && exp.cdr == Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(VbSymbolAtoms.ElseStat, (Flowable) exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Body of closure 2: PartialElseIfSegment becomes SegmentSymbol of (SegmentSymbol
		/// (ToResArrow ElseStat)) followed by the elements of the current PartialElseIfSegment.
		/// </summary>
		public Flowable AssertAndContinue(Environment env, Globals globals)
		{
			return env.setVariable(VbSymbolAtoms.PartialElseIfSegment, env.lookupVariable(VbSymbolAtoms.SegmentSymbol).apply(env.lookupVariable(VbSymbolAtoms.SegmentSymbol).apply(env.lookupVariable(VbSymbolAtoms.ToResArrow).apply(env.lookupVariable(VbSymbolAtoms.ElseStat).crossCons(Compound.nil), (Flowable) null, globals).crossCons(Compound.nil), (Flowable) null, globals).crossAppend(env.lookupVariable(VbSymbolAtoms.PartialElseIfSegment).crossAppend(Compound.nil)), (Flowable) null, globals));
		}
		
		/// <summary>
		/// Body of closure 1: applies SegmentSymbol to the empty list; apply runs it only when no
		/// arguments are given.
		/// </summary>
		public Flowable EmptyQuery(Environment env, Globals globals)
		{
			return env.lookupVariable(VbSymbolAtoms.SegmentSymbol).apply(Compound.nil, (Flowable) null, globals);
		}
		
		/// <summary>
		/// Matcher for closure 0: the first argument must be a SegmentAtom holding exactly one
		/// (SeqOperator S1...) form, and each resulting frame goes through label 0, which requires
		/// exactly one further argument for NumberSymbol. For args (seg n), S1 is bound to the
		/// SeqOperator's arguments and NumberSymbol to n.
		/// </summary>
		public Flowable ExpandFirstGoal(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil)
			{
				Flowable f1 = CheckAtomGoal(exp.car, cframe, env, globals);
				RuleClosure3 closk = this;
				int id = 0;
				return f1.flatmap(new GenericInternalFunction(closk, id, exp.cdr,env,globals));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Called through label 0 with the frame from the first argument; the remaining list must
		/// have exactly one element.
		/// </summary>
		public Flowable BindHeadFrame(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp != Compound.nil && exp.cdr == Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(VbSymbolAtoms.NumberSymbol, (Flowable) exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// The first argument must be a SegmentAtom; its elements are matched, not the atom.
		/// </summary>
		public Flowable CheckAtomGoal(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is SegmentAtom)
			{
				return CheckAtomFunctor(((SegmentAtom) exp).segmentValue(), cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// The segment must contain exactly one element.
		/// </summary>
		public Flowable CheckAtomFunctor(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp != Compound.nil && exp.cdr == Compound.nil))
			{
				return CheckAtomStep(exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// That element must be a SeqOperator form; all of its arguments become S1.
		/// </summary>
		public Flowable CheckAtomStep(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, VbSymbolAtoms.SeqOperator)) != null)
			{
				return CollectAtomSegment(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable CollectAtomSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindAtomSegment(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// S1 spans exp to the end of the list; this step cannot fail.
		/// </summary>
		public Flowable BindAtomSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(VbSymbolAtoms.S1, (Flowable) new SegmentAtom(exp, Compound.nil)));
		}
		
		/// <summary>
		/// Body of closure 0: calls CountStatement with SegmentSymbol applied to the S1 elements,
		/// and NumberSymbol, and returns its result.
		/// </summary>
		public Flowable ResolveQueryFrame(Environment env, Globals globals)
		{
			return env.lookupVariable(VbSymbolAtoms.CountStatement).apply(env.lookupVariable(VbSymbolAtoms.SegmentSymbol).apply(env.lookupVariable(VbSymbolAtoms.S1).crossAppend(Compound.nil), (Flowable) null, globals).crossCons(env.lookupVariable(VbSymbolAtoms.NumberSymbol).crossCons(Compound.nil)), (Flowable) null, globals);
		}
		/// <summary>
		/// Resumes work deferred during matching. label is the id stored in the GenericPromise or
		/// GenericInternalFunction, state holds the values passed to it after that id, and arg is
		/// the frame being processed. Labels 10, 9, 8, 7, 5 and 3 continue a prefix search from
		/// state[0].cdr, one element past the split that produced the last result; 6, 4, 2 and 0
		/// bind the rest after a head match, using arg as the frame; 11 and 1 run a body for each
		/// frame in CallXOperator mode.
		/// </summary>
		public override Flowable call(int label, Object[] state, Sexp arg)
		{
			Flowable res = null;
			switch (label)
			{
				case 11:
					// The closure's own env is extended with arg's head frame; the result is kept
					// in InternalFunction.addjoinresult and passed to the body.
					InternalFunction.addjoinresult = env.adjoin(((Frame)(Object) arg.getHead()));
					res = RunRuleBody(InternalFunction.addjoinresult,(Globals) state[0]);
					break;
				
				case 10:
					res = InterleaveSegmentMatches(((Compound)state[0]).cdr,(Compound) state[1],(Frame) state[2],(Environment) state[3],(Globals) state[4]);
					break;
				
				case 9:
					res = InterleaveSegmentMatchesB(((Compound)state[0]).cdr,(Compound) state[1],(Frame) state[2],(Environment) state[3],(Globals) state[4]);
					break;
				
				case 8:
					res = InterleaveSegmentMatchesC(((Compound)state[0]).cdr,(Compound) state[1],(Frame) state[2],(Environment) state[3],(Globals) state[4]);
					break;
				
				case 7:
					res = InterleaveSegmentMatchesD(((Compound)state[0]).cdr,(Compound) state[1],(Frame) state[2],(Environment) state[3],(Globals) state[4]);
					break;
				
				case 6:
					res = BindGoalTail((Compound) state[0],(Frame)(Object) arg,(Environment) state[1],(Globals) state[2]);
					break;
				
				case 5:
					res = InterleaveGoalMatches(((Compound)state[0]).cdr,(Compound) state[1],(Frame) state[2],(Environment) state[3],(Globals) state[4]);
					break;
				
				case 4:
					res = BindGoalFrame((Compound) state[0],(Frame)(Object) arg,(Environment) state[1],(Globals) state[2]);
					break;
				
				case 3:
					res = InterleaveClauseMatches(((Compound)state[0]).cdr,(Compound) state[1],(Frame) state[2],(Environment) state[3],(Globals) state[4]);
					break;
				
				case 2:
					res = BindClauseFrame((Compound) state[0],(Frame)(Object) arg,(Environment) state[1],(Globals) state[2]);
					break;
				
				case 1:
					InternalFunction.addjoinresult = env.adjoin(((Frame)(Object) arg.getHead()));
					res = ResolveQueryFrame(InternalFunction.addjoinresult,(Globals) state[0]);
					break;
				
				case 0:
					res = BindHeadFrame((Compound) state[0],(Frame)(Object) arg,(Environment) state[1],(Globals) state[2]);
					break;
				
			}
			// A label with no case leaves res null.
			return res;
		}
		
		/// <summary>
		/// Selects which matcher and body apply runs; set only by the constructor.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// globals is not stored; the environment goes to the base ClosureAtom, where apply and
		/// call read it as env.
		/// </summary>
		public RuleClosure3(int cid, Environment env, Globals globals): 
				base(env)
		{
			closureid = cid;
		}
		
		/// <summary>
		/// Runs the closure on args, with exp acting as a mode flag. When exp is
		/// VbSymbolAtoms.CallXOperator, closures 3 and 0 run every frame from the matcher through
		/// call (labels 11 and 1) by flatmap; otherwise only the first frame is adjoined and the
		/// body runs once. Closures 2 and 1 always use the first frame. On a mismatch,
		/// CallXOperator mode returns the empty stream, a SymbolAtom exp is returned itself, and
		/// any other exp raises OutOfTheLanguageException.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result0 = null;
			Flowable fres = null;
			
			switch (closureid)
			{
				
				case 3: 
						fres = BindPairArguments(args, env, globals);
						if (fres != KStream.theEmptyStream)
						{
							
							if (exp != VbSymbolAtoms.CallXOperator)
							{
								result0 = RunRuleBody(env.adjoin(((Frame)(Object) fres.getHead())), globals);
							}
							else
							{
								Flowable f1 = fres;
								RuleClosure3 closk = this;
								int id = 11;
								result0 = f1.flatmap(new GenericInternalFunction(closk, id, globals));
							}
						}
						break;
					
				case 2: 
						fres = ExtractSingleAtom(args, env, globals);
						if (fres != KStream.theEmptyStream)
						{
							result0 = AssertAndContinue(env.adjoin(((Frame)(Object) fres.getHead())), globals);
						}
						break;
					
				case 1: 
						// Closure 1 has no matcher: it succeeds only for an empty argument list,
						// using an empty frame.
						if (args == Compound.nil)
						{
							fres = PairFrame.nil;
							result0 = EmptyQuery(env.adjoin(((Frame)(Object) fres.getHead())), globals);
						}
						else
						{
							// Non-empty arguments count as a mismatch, so the fallback below
							// applies.
							fres = KStream.theEmptyStream;
						}
						break;
					
				case 0: 
						fres = ExpandFirstGoal(args, env, globals);
						if (fres != KStream.theEmptyStream)
						{
							
							if (exp != VbSymbolAtoms.CallXOperator)
							{
								result0 = ResolveQueryFrame(env.adjoin(((Frame)(Object) fres.getHead())), globals);
							}
							else
							{
								Flowable f1 = fres;
								RuleClosure3 closk = this;
								int id = 1;
								result0 = f1.flatmap(new GenericInternalFunction(closk, id, globals));
							}
						}
						break;
					
			}
			// A closureid with no case leaves fres null rather than theEmptyStream, so this
			// fallback is skipped and null is returned.
			if (fres == KStream.theEmptyStream)
			{
				if (exp == VbSymbolAtoms.CallXOperator)
				{
					result0 = KStream.theEmptyStream;
				}
				else
				{
					if (exp is SymbolAtom)
					{
						result0 = exp;
					}
					else
					{
						throw new OutOfTheLanguageException(exp);
					}
				}
			}
			return (result0);
		}
		
		/// <summary>
		/// Copies the closure with the same closureid over another environment; the null globals is
		/// not read by the constructor.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new RuleClosure3(closureid, env, null);
		}
	}
}
