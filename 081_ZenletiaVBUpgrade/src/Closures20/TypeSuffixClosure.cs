/*
 * Matches a two-operand call against fixed sets of UpgradeSymbols forms and, when the pair fits,
 * answers by applying the value bound to a result symbol. TypeSuffixClosure.apply uses closureid
 * to pick one of four operand tables. Each table matches the first operand against one or more
 * symbols, then flat-maps every resulting frame into a check that exactly one operand remains and
 * that it matches one of a second set of symbols. Alternatives are combined with interleave over
 * GenericPromise continuations, and per-frame steps use flatmap with GenericInternalFunction; both
 * carry a numeric label and a state array that come back through call, so each label and its state
 * layout must agree between where it is created and the switch in call. On success the matched
 * frame is adjoined to the closure environment and the result symbol is looked up and applied with
 * no arguments; on no match the outcome depends on whether exp is UpgradeSymbols.Callxoperator.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;
namespace Zenletia.VBUpgrade.Closures20
{
	/// <summary>
	/// Closure whose closureid selects the operand table and the result symbol. Id 3 takes
	/// AmpCurrency, then AmpCurrency, AmpLong, AmpInteger or AmpByte, and answers AmpCurrency. Id 2
	/// takes AmpLong, AmpInteger or AmpByte, then AmpCurrency, and answers AmpCurrency. Id 1 takes
	/// PercentLong, then PercentLong, PercentInt, PercentShort or PercentByte, and answers
	/// PercentLong. Id 0 takes AmpLong, then AmpLong, AmpInteger or AmpByte, and answers AmpLong.
	/// </summary>
	[Serializable]
	public class TypeSuffixClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		
		#line 1 ".\..\eval-cps3.vb"
		/// <summary>
		/// Operand matcher for closureid 3. It matches the first operand against AmpCurrency
		/// through MatchFormPairE, then flat-maps each frame produced into label 16, which call
		/// sends on to EvaluateSingleOperand with the remaining operands. An empty args list
		/// returns theEmptyStream at once, which makes apply take its fallback. Example: for args
		/// (a b), a is matched first and the state captured is {(b), env, globals}.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateAllOperands(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Matching starts with no bindings. Every ValidateFormTail method returns this same
			// frame on success, so the frame that finally reaches apply is the one created here.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable collectedflowable = MatchFormPairE(exp.car, cframe, env, globals);
				// The state order {rest, env, globals} is what case 16 in call unpacks as
				// state[0], state[1] and state[2]. The frame from the first match arrives there as
				// call's arg, not in state.
				return collectedflowable.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 16, new Object[]{exp.cdr, env, globals}));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		#line 1 ".\..\eval-cps3.vb"
		/// <summary>
		/// Reached through call label 16 with the frame from the first operand. It accepts only a
		/// list of exactly one element. Nil (one operand in total) and a longer tail (three or more
		/// operands in total) both give theEmptyStream, so closureid 3 matches only calls with
		/// exactly two operands.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSingleOperand(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else
			{
				return InterleaveFirstOperand(exp.car, cframe, env, globals);
			}
		}
		
		#line 1 ".\..\eval-cps3.vb"
		/// <summary>
		/// Tries closureid 3's second operand against four symbols. AmpCurrency is matched here
		/// through MatchFormPairD. The other three symbols are wrapped in promise label 15, which
		/// chains to 14 and 13 for AmpLong, AmpInteger and AmpByte. interleave merges the results
		/// of this match with whatever the promise yields.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveFirstOperand(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// tempcframe captures the incoming frame for the promise state. cframe is never
			// reassigned, so both names hold the same frame.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame tempcframe = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable firstmatch = null;
			
			#line 1 ".\..\eval-cps3.vb"
			firstmatch = MatchFormPairD(exp, cframe, env, globals);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable explist = firstmatch;
			// The promise state {exp, frame, env, globals} is copied unchanged from label 15 to 14
			// to 13, so every alternative tests the same operand against the same starting frame.
			return explist.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 15, new Object[]{exp, tempcframe, env, globals}));
		}
		
		#line 1 ".\..\eval-cps3.vb"
		/// <summary>
		/// Last alternative for closureid 3's second operand, reached from promise label 13. It
		/// matches AmpByte through MatchFormPairA, and no further promise follows it.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DispatchOperandB(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			#line 1 ".\..\eval-cps3.vb"
			return MatchFormPairA(exp, cframe, env, globals);
		}
		
		#line 1 ".\..\eval-cps3.vb"
		/// <summary>
		/// Third alternative for closureid 3's second operand, reached from promise label 14. It
		/// matches AmpInteger through MatchFormPairB, and call interleaves its result with label
		/// 13.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DispatchOperandA(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			#line 1 ".\..\eval-cps3.vb"
			return MatchFormPairB(exp, cframe, env, globals);
		}
		
		#line 1 ".\..\eval-cps3.vb"
		/// <summary>
		/// Second alternative for closureid 3's second operand, reached from promise label 15. It
		/// matches AmpLong through MatchFormPairC, and call interleaves its result with label 14.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DispatchOperandC(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			#line 1 ".\..\eval-cps3.vb"
			return MatchFormPairC(exp, cframe, env, globals);
		}
		
		#line 1 ".\..\eval-cps3.vb"
		/// <summary>
		/// Matches exp against the AmpByte form. WfeHelper.wfeFunctorCheckExpression receives the
		/// symbol, and a null result means no match and gives theEmptyStream. A non-null result is
		/// cast to Compound, and its cdr goes to ValidateFormTailA. Every MatchFormPair method in
		/// this class follows this pattern and differs only in the symbol and the tail check it
		/// calls.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFormPairA(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The assignment reuses the exp parameter, so inside the true branch exp is the
			// helper's result, not the caller's expression. The cast to Compound relies on that
			// result being a Compound.
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpByte)) != null)
			{
				// Only the tail after the matched head is checked further. The frame passes
				// through untouched because these forms bind nothing.
				return ValidateFormTailA(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		#line 1 ".\..\eval-cps3.vb"
		/// <summary>
		/// Succeeds only when nothing follows the matched head, that is, when exp is Compound.nil.
		/// It then returns the incoming frame itself as the result stream, with no binding added.
		/// Any trailing element gives theEmptyStream. Example: the head alone passes; the head
		/// followed by one more element fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ValidateFormTailA(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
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
		
		#line 1 ".\..\eval-cps3.vb"
		/// <summary>
		/// Same pattern as MatchFormPairA, but with AmpInteger, and the tail is checked by
		/// ValidateFormTailB. It serves closureid 3's second operand through DispatchOperandA.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFormPairB(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpInteger)) != null)
			{
				return ValidateFormTailB(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		#line 1 ".\..\eval-cps3.vb"
		/// <summary>
		/// Same empty-tail rule as ValidateFormTailA: Compound.nil returns cframe unchanged, and
		/// anything else returns theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ValidateFormTailB(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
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
		
		#line 1 ".\..\eval-cps3.vb"
		/// <summary>
		/// Matches the AmpLong form, with the tail checked by ValidateFormTailC. It serves
		/// closureid 3's second operand through DispatchOperandC and promise label 15.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFormPairC(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpLong)) != null)
			{
				return ValidateFormTailC(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		#line 1 ".\..\eval-cps3.vb"
		/// <summary>
		/// Tail check for MatchFormPairC: an empty tail yields cframe, and a non-empty tail yields
		/// theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ValidateFormTailC(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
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
		
		#line 1 ".\..\eval-cps3.vb"
		/// <summary>
		/// Matches the AmpCurrency form, with the tail checked by ValidateFormTailD. It is the
		/// first choice that InterleaveFirstOperand tries for closureid 3's second operand.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFormPairD(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpCurrency)) != null)
			{
				return ValidateFormTailD(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		#line 1 ".\..\eval-cps3.vb"
		/// <summary>
		/// Tail check for MatchFormPairD: the frame is returned only when nothing follows the head.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ValidateFormTailD(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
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
		
		#line 1 ".\..\eval-cps3.vb"
		/// <summary>
		/// Matches the AmpCurrency form for closureid 3's first operand, called from
		/// EvaluateAllOperands. It checks the same symbol as MatchFormPairD but is a separate
		/// method used for the other operand position.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFormPairE(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpCurrency)) != null)
			{
				return ValidateFormTailE(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		#line 1 ".\..\eval-cps3.vb"
		/// <summary>
		/// Tail check for MatchFormPairE: Compound.nil yields the frame, and anything else yields
		/// theEmptyStream, which leaves EvaluateAllOperands with nothing to flat-map.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ValidateFormTailE(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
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
		
		#line 1 ".\..\eval-cps3.vb"
		/// <summary>
		/// Produces closureid 3's answer. It looks up the value bound to AmpCurrency in env and
		/// applies it with Compound.nil arguments, a null exp and the given globals. Callers pass
		/// env as the closure environment adjoined with the matched frame. apply calls it directly
		/// for the first frame, and call label 17 calls it for each frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyLookupFlow(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(UpgradeSymbols.AmpCurrency).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
		}
		
		#line 1 ".\..\eval-cps3.vb"
		/// <summary>
		/// Operand matcher for closureid 2. The first operand may be AmpLong, AmpInteger or
		/// AmpByte, tried through InterleaveFirstOperandB. Each frame found is flat-mapped into
		/// label 11, which runs EvaluateSingleOperandD on the remaining operands. Empty args give
		/// theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateAllOperandsB(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable collectedflowable = InterleaveFirstOperandB(exp.car, cframe, env, globals);
				// Case 11 in call unpacks the state as {remaining operands, env, globals} and
				// takes the frame from arg.
				return collectedflowable.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 11, new Object[]{exp.cdr, env, globals}));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		#line 1 ".\..\eval-cps3.vb"
		/// <summary>
		/// Reached through call label 11. Exactly one operand must remain, or the result is
		/// theEmptyStream. That operand has a single choice, AmpCurrency through MatchFormPairR, so
		/// no interleave is needed here.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSingleOperandD(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else
			{
				return MatchFormPairR(exp.car, cframe, env, globals);
			}
		}
		
		#line 1 ".\..\eval-cps3.vb"
		/// <summary>
		/// Matches the AmpCurrency form for closureid 2's second operand, with the tail checked by
		/// ValidateFormTailR.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFormPairR(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpCurrency)) != null)
			{
				return ValidateFormTailR(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		#line 1 ".\..\eval-cps3.vb"
		/// <summary>
		/// Tail check for MatchFormPairR: an empty tail returns the frame built from the first
		/// operand, and a non-empty tail returns theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ValidateFormTailR(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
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
		
		#line 1 ".\..\eval-cps3.vb"
		/// <summary>
		/// Tries closureid 2's first operand against AmpLong through MatchFormPairH. AmpInteger and
		/// AmpByte are deferred in promise label 10, which chains to label 9. The results are
		/// merged with interleave.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveFirstOperandB(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame tempcframe = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable firstmatch = null;
			
			#line 1 ".\..\eval-cps3.vb"
			firstmatch = MatchFormPairH(exp, cframe, env, globals);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable explist = firstmatch;
			// The four-slot state {exp, frame, env, globals} is what cases 10 and 9 unpack, and it
			// is copied unchanged into the next promise.
			return explist.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 10, new Object[]{exp, tempcframe, env, globals}));
		}
		
		#line 1 ".\..\eval-cps3.vb"
		/// <summary>
		/// Last alternative for closureid 2's first operand, reached from promise label 9. It
		/// matches AmpByte through MatchFormPairF and ends the chain.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DispatchOperandD(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			#line 1 ".\..\eval-cps3.vb"
			return MatchFormPairF(exp, cframe, env, globals);
		}
		
		#line 1 ".\..\eval-cps3.vb"
		/// <summary>
		/// Second alternative for closureid 2's first operand, reached from promise label 10. It
		/// matches AmpInteger through MatchFormPairG, and call interleaves its result with label 9.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DispatchOperandE(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			#line 1 ".\..\eval-cps3.vb"
			return MatchFormPairG(exp, cframe, env, globals);
		}
		
		#line 1 ".\..\eval-cps3.vb"
		/// <summary>
		/// Matches the AmpByte form, with the tail checked by ValidateFormTailF. It serves
		/// closureid 2's first operand.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFormPairF(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpByte)) != null)
			{
				return ValidateFormTailF(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		#line 1 ".\..\eval-cps3.vb"
		/// <summary>
		/// Tail check for MatchFormPairF: Compound.nil yields the unchanged frame, and anything
		/// else yields theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ValidateFormTailF(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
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
		
		#line 1 ".\..\eval-cps3.vb"
		/// <summary>
		/// Matches the AmpInteger form, with the tail checked by ValidateFormTailG. It serves
		/// closureid 2's first operand.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFormPairG(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpInteger)) != null)
			{
				return ValidateFormTailG(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		#line 1 ".\..\eval-cps3.vb"
		/// <summary>
		/// Tail check for MatchFormPairG, using the same empty-tail rule.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ValidateFormTailG(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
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
		
		#line 1 ".\..\eval-cps3.vb"
		/// <summary>
		/// Matches the AmpLong form, with the tail checked by ValidateFormTailH. It is the first
		/// choice for closureid 2's first operand.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFormPairH(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpLong)) != null)
			{
				return ValidateFormTailH(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		#line 1 ".\..\eval-cps3.vb"
		/// <summary>
		/// Tail check for MatchFormPairH, using the same empty-tail rule.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ValidateFormTailH(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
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
		
		#line 1 ".\..\eval-cps3.vb"
		/// <summary>
		/// Produces closureid 2's answer. Like ApplyLookupFlow, it looks up AmpCurrency in the
		/// adjoined env and applies it with no arguments. apply uses it directly, and call label 12
		/// uses it per frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyLookupFlowB(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(UpgradeSymbols.AmpCurrency).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
		}
		
		#line 1 ".\..\eval-cps3.vb"
		/// <summary>
		/// Operand matcher for closureid 1. The first operand must match PercentLong through
		/// MatchFormPairM. Each frame is then flat-mapped into label 7, which runs
		/// EvaluateSingleOperandB on the rest. Empty args give theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateAllOperandsC(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable collectedflowable = MatchFormPairM(exp.car, cframe, env, globals);
				// Case 7 in call unpacks the state as {remaining operands, env, globals} and uses
				// arg as the frame.
				return collectedflowable.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 7, new Object[]{exp.cdr, env, globals}));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		#line 1 ".\..\eval-cps3.vb"
		/// <summary>
		/// Reached through call label 7. Exactly one operand must remain, or the result is
		/// theEmptyStream. That operand is tried through InterleaveFirstOperandC against four
		/// symbols.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSingleOperandB(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else
			{
				return InterleaveFirstOperandC(exp.car, cframe, env, globals);
			}
		}
		
		#line 1 ".\..\eval-cps3.vb"
		/// <summary>
		/// Tries closureid 1's second operand against PercentLong through MatchFormPairL.
		/// PercentInt, PercentShort and PercentByte are deferred through promise label 6, which
		/// chains to 5 and then 4. The results are merged with interleave.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveFirstOperandC(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame tempcframe = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable firstmatch = null;
			
			#line 1 ".\..\eval-cps3.vb"
			firstmatch = MatchFormPairL(exp, cframe, env, globals);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable explist = firstmatch;
			// The same four-slot state is copied unchanged into labels 6, 5 and 4, so each
			// alternative sees the original operand and frame.
			return explist.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 6, new Object[]{exp, tempcframe, env, globals}));
		}
		
		#line 1 ".\..\eval-cps3.vb"
		/// <summary>
		/// Last alternative for closureid 1's second operand, reached from promise label 4. It
		/// matches PercentByte through MatchFormPairI.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DispatchOperandF(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			#line 1 ".\..\eval-cps3.vb"
			return MatchFormPairI(exp, cframe, env, globals);
		}
		
		#line 1 ".\..\eval-cps3.vb"
		/// <summary>
		/// Third alternative for closureid 1's second operand, reached from promise label 5. It
		/// matches PercentShort through MatchFormPairJ, and call interleaves its result with label
		/// 4.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DispatchOperandG(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			#line 1 ".\..\eval-cps3.vb"
			return MatchFormPairJ(exp, cframe, env, globals);
		}
		
		#line 1 ".\..\eval-cps3.vb"
		/// <summary>
		/// Second alternative for closureid 1's second operand, reached from promise label 6. It
		/// matches PercentInt through MatchFormPairK, and call interleaves its result with label 5.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DispatchOperandH(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			#line 1 ".\..\eval-cps3.vb"
			return MatchFormPairK(exp, cframe, env, globals);
		}
		
		#line 1 ".\..\eval-cps3.vb"
		/// <summary>
		/// Matches the PercentByte form, with the tail checked by ValidateFormTailI.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFormPairI(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.PercentByte)) != null)
			{
				return ValidateFormTailI(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		#line 1 ".\..\eval-cps3.vb"
		/// <summary>
		/// Tail check for MatchFormPairI: only an empty tail returns the frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ValidateFormTailI(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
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
		
		#line 1 ".\..\eval-cps3.vb"
		/// <summary>
		/// Matches the PercentShort form, with the tail checked by ValidateFormTailJ.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFormPairJ(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.PercentShort)) != null)
			{
				return ValidateFormTailJ(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		#line 1 ".\..\eval-cps3.vb"
		/// <summary>
		/// Tail check for MatchFormPairJ, using the same empty-tail rule.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ValidateFormTailJ(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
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
		
		#line 1 ".\..\eval-cps3.vb"
		/// <summary>
		/// Matches the PercentInt form, with the tail checked by ValidateFormTailK.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFormPairK(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.PercentInt)) != null)
			{
				return ValidateFormTailK(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		#line 1 ".\..\eval-cps3.vb"
		/// <summary>
		/// Tail check for MatchFormPairK, using the same empty-tail rule.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ValidateFormTailK(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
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
		
		#line 1 ".\..\eval-cps3.vb"
		/// <summary>
		/// Matches the PercentLong form for closureid 1's second operand, with the tail checked by
		/// ValidateFormTailL.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFormPairL(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.PercentLong)) != null)
			{
				return ValidateFormTailL(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		#line 1 ".\..\eval-cps3.vb"
		/// <summary>
		/// Tail check for MatchFormPairL, using the same empty-tail rule.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ValidateFormTailL(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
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
		
		#line 1 ".\..\eval-cps3.vb"
		/// <summary>
		/// Matches the PercentLong form for closureid 1's first operand, called from
		/// EvaluateAllOperandsC. The tail is checked by ValidateFormTailM.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFormPairM(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.PercentLong)) != null)
			{
				return ValidateFormTailM(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		#line 1 ".\..\eval-cps3.vb"
		/// <summary>
		/// Tail check for MatchFormPairM: failure here leaves EvaluateAllOperandsC with no frames
		/// to continue from.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ValidateFormTailM(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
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
		
		#line 1 ".\..\eval-cps3.vb"
		/// <summary>
		/// Produces closureid 1's answer. It looks up PercentLong in the adjoined env and applies
		/// it with Compound.nil arguments and a null exp. apply uses it directly, and call label 8
		/// uses it per frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyLookupFlowC(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(UpgradeSymbols.PercentLong).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
		}
		
		#line 1 ".\..\eval-cps3.vb"
		/// <summary>
		/// Operand matcher for closureid 0. The first operand must match AmpLong through
		/// MatchFormPairQ. Each frame is then flat-mapped into label 2, which runs
		/// EvaluateSingleOperandC on the rest. Empty args give theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateAllOperandsD(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable collectedflowable = MatchFormPairQ(exp.car, cframe, env, globals);
				// Case 2 in call unpacks the state as {remaining operands, env, globals} and uses
				// arg as the frame.
				return collectedflowable.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, new Object[]{exp.cdr, env, globals}));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		#line 1 ".\..\eval-cps3.vb"
		/// <summary>
		/// Reached through call label 2. Exactly one operand must remain, or the result is
		/// theEmptyStream. That operand is tried through InterleaveFirstOperandD against three
		/// symbols.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSingleOperandC(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else
			{
				return InterleaveFirstOperandD(exp.car, cframe, env, globals);
			}
		}
		
		#line 1 ".\..\eval-cps3.vb"
		/// <summary>
		/// Tries closureid 0's second operand against AmpLong through MatchFormPairP. AmpInteger
		/// and AmpByte are deferred through promise label 1, which chains to label 0. The results
		/// are merged with interleave.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveFirstOperandD(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame tempcframe = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable firstmatch = null;
			
			#line 1 ".\..\eval-cps3.vb"
			firstmatch = MatchFormPairP(exp, cframe, env, globals);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable explist = firstmatch;
			// Labels 1 and 0 read this four-slot state in the same order and copy it unchanged to
			// the next promise.
			return explist.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 1, new Object[]{exp, tempcframe, env, globals}));
		}
		
		#line 1 ".\..\eval-cps3.vb"
		/// <summary>
		/// Last alternative for closureid 0's second operand, reached from promise label 0. It
		/// matches AmpByte through MatchFormPairN.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DispatchOperandJ(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			#line 1 ".\..\eval-cps3.vb"
			return MatchFormPairN(exp, cframe, env, globals);
		}
		
		#line 1 ".\..\eval-cps3.vb"
		/// <summary>
		/// Second alternative for closureid 0's second operand, reached from promise label 1. It
		/// matches AmpInteger through MatchFormPairO, and call interleaves its result with label 0.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DispatchOperandI(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			#line 1 ".\..\eval-cps3.vb"
			return MatchFormPairO(exp, cframe, env, globals);
		}
		
		#line 1 ".\..\eval-cps3.vb"
		/// <summary>
		/// Matches the AmpByte form, with the tail checked by ValidateFormTailN.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFormPairN(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpByte)) != null)
			{
				return ValidateFormTailN(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		#line 1 ".\..\eval-cps3.vb"
		/// <summary>
		/// Tail check for MatchFormPairN, using the same empty-tail rule.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ValidateFormTailN(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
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
		
		#line 1 ".\..\eval-cps3.vb"
		/// <summary>
		/// Matches the AmpInteger form, with the tail checked by ValidateFormTailO.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFormPairO(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpInteger)) != null)
			{
				return ValidateFormTailO(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		#line 1 ".\..\eval-cps3.vb"
		/// <summary>
		/// Tail check for MatchFormPairO, using the same empty-tail rule.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ValidateFormTailO(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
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
		
		#line 1 ".\..\eval-cps3.vb"
		/// <summary>
		/// Matches the AmpLong form for closureid 0's second operand, with the tail checked by
		/// ValidateFormTailP.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFormPairP(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpLong)) != null)
			{
				return ValidateFormTailP(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		#line 1 ".\..\eval-cps3.vb"
		/// <summary>
		/// Tail check for MatchFormPairP, using the same empty-tail rule.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ValidateFormTailP(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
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
		
		#line 1 ".\..\eval-cps3.vb"
		/// <summary>
		/// Matches the AmpLong form for closureid 0's first operand, called from
		/// EvaluateAllOperandsD. The tail is checked by ValidateFormTailQ.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFormPairQ(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpLong)) != null)
			{
				return ValidateFormTailQ(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		#line 1 ".\..\eval-cps3.vb"
		/// <summary>
		/// Tail check for MatchFormPairQ: failure here leaves EvaluateAllOperandsD with no frames.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ValidateFormTailQ(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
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
		
		#line 1 ".\..\eval-cps3.vb"
		/// <summary>
		/// Produces closureid 0's answer. It looks up AmpLong in the adjoined env and applies it
		/// with no arguments. apply uses it directly, and call label 3 uses it per frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyLookupFlowD(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(UpgradeSymbols.AmpLong).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
		}
		#region Overrides
		
		#line 1 ".\..\eval-cps3.vb"
		/// <summary>
		/// Dispatcher for every GenericInternalFunction and GenericPromise this closure creates.
		/// The label chooses the step, and state holds what the creator captured. Labels 17, 12, 8
		/// and 3 finish closureid 3, 2, 1 and 0 for one element. Labels 16, 11, 7 and 2 match the
		/// second operand against the frame in arg. The remaining labels are operand alternatives
		/// and do not read arg. A label outside 0 to 17 leaves result null.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, Object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			switch (label)
			{
				case 17:
					// The adjoined environment is first stored in the static
					// InternalFunction.addjoinresult and then read back, so that shared field
					// holds the most recent adjoin made by labels 17, 12, 8 or 3. env here is the
					// closure's own environment, not one taken from state. arg.getHead() is cast
					// to Frame, so the element must carry the matched frame at its head.
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead());
					result = ApplyLookupFlow(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
					break;
				case 16:
					// arg is the frame from matching the first operand, and state is {remaining
					// operands, env, globals} as built in EvaluateAllOperands.
					result = EvaluateSingleOperand((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				case 15:
					// Promise chain for closureid 3's second operand: 15 tries AmpLong and defers
					// 14, which tries AmpInteger and defers 13 for AmpByte. The four state slots
					// are copied into each new promise in the same order.
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable collectedflowable = DispatchOperandC((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
					result = collectedflowable.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 14, new Object[]{state[0], state[1], state[2], state[3]}));
					break;
				case 14:
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable collectedflowable2 = DispatchOperandA((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
					result = collectedflowable2.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 13, new Object[]{state[0], state[1], state[2], state[3]}));
					break;
				case 13:
					result = DispatchOperandB((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
					break;
				case 12:
					// Per-frame finish for closureid 2, with the same shape as label 17 but
					// answering through ApplyLookupFlowB. The state holds only {globals}.
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead());
					result = ApplyLookupFlowB(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
					break;
				case 11:
					// Second-operand step for closureid 2: arg is the frame from the first
					// operand, and state is {rest, env, globals} from EvaluateAllOperandsB.
					result = EvaluateSingleOperandD((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				case 10:
					// Alternative after AmpLong for closureid 2's first operand: it tries
					// AmpInteger and defers label 9 for AmpByte.
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable collectedflowable3 = DispatchOperandE((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
					result = collectedflowable3.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 9, new Object[]{state[0], state[1], state[2], state[3]}));
					break;
				case 9:
					// End of closureid 2's first-operand chain; no promise is created.
					result = DispatchOperandD((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
					break;
				case 8:
					// Per-frame finish for closureid 1, answering through ApplyLookupFlowC with
					// PercentLong. It also overwrites the shared addjoinresult.
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead());
					result = ApplyLookupFlowC(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
					break;
				case 7:
					// Second-operand step for closureid 1, with the frame taken from arg and the
					// rest from state as built in EvaluateAllOperandsC.
					result = EvaluateSingleOperandB((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				case 6:
					// Alternatives for closureid 1's second operand: 6 tries PercentInt and defers
					// 5, 5 tries PercentShort and defers 4, and 4 ends with PercentByte.
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable collectedflowable4 = DispatchOperandH((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
					result = collectedflowable4.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 5, new Object[]{state[0], state[1], state[2], state[3]}));
					break;
				case 5:
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable collectedflowable5 = DispatchOperandG((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
					result = collectedflowable5.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 4, new Object[]{state[0], state[1], state[2], state[3]}));
					break;
				case 4:
					result = DispatchOperandF((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
					break;
				case 3:
					// Per-frame finish for closureid 0, answering through ApplyLookupFlowD with
					// AmpLong.
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead());
					result = ApplyLookupFlowD(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
					break;
				case 2:
					// Second-operand step for closureid 0, with the frame taken from arg and the
					// rest from state as built in EvaluateAllOperandsD.
					result = EvaluateSingleOperandC((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				case 1:
					// Alternatives for closureid 0's second operand: 1 tries AmpInteger and defers
					// 0, and 0 ends the chain with AmpByte.
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable collectedflowable6 = DispatchOperandI((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
					result = collectedflowable6.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 0, new Object[]{state[0], state[1], state[2], state[3]}));
					break;
				case 0:
					result = DispatchOperandJ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
					break;
			}
			return result;
		}
		
		#line 1 ".\..\eval-cps3.vb"
		/// <summary>
		/// Builds a new closure with the same closureid, so it uses the same operand table and
		/// result symbol, bound to the given env. globals is passed as null; the constructor does
		/// not store it.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new TypeSuffixClosure(closureid, env, null);
		}
		#endregion
		
		#line 1 ".\..\eval-cps3.vb"
		/// <summary>
		/// Selects the case in apply, with meaningful values from 0 to 3. It is set by the
		/// constructor and carried over by getcopy.
		/// </summary>
		public int closureid = 0;
		
		#line 1 ".\..\eval-cps3.vb"
		/// <summary>
		/// env is passed to the ClosureAtom base. Only cid is stored here; the globals argument is
		/// not kept.
		/// </summary>
		public TypeSuffixClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
		{
			closureid = cid;
		}
		
		#line 1 ".\..\eval-cps3.vb"
		/// <summary>
		/// Runs the operand table chosen by closureid over args. If matching yields a stream other
		/// than theEmptyStream, the answer depends on exp. When exp is not the same object as
		/// UpgradeSymbols.Callxoperator, only the first frame is used: it is adjoined to env and
		/// the result symbol is applied once. When it is, every frame is mapped through a label
		/// that does the same for each. Example: closureid 0 with operands matching AmpLong then
		/// AmpInteger yields the value bound to AmpLong, applied to no arguments.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable newehs = null;
			// With a closureid outside 0 to 3, no case runs and newehs stays null. The fallback
			// below is then skipped, and apply returns null.
			switch (closureid)
			{
				case 3:
					newehs = EvaluateAllOperands(args, env, globals);
					// newehs is compared by reference with the shared KStream.theEmptyStream that
					// the matchers in this class return when they fail.
					if (!(newehs == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
					{
						if (!Object.ReferenceEquals(exp, UpgradeSymbols.Callxoperator))
						{
							// Only newehs.getHead() is used, so any further matching frames are
							// ignored in this mode.
							result = ApplyLookupFlow(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) newehs.getHead()), globals);
						}
						else
						{
							// Label 17 receives {globals}. For each element, it adjoins that
							// element's head frame to env and applies AmpCurrency through
							// ApplyLookupFlow.
							result = newehs.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 17, new Object[]{globals}));
						}
					}
					break;
				case 2:
					newehs = EvaluateAllOperandsB(args, env, globals);
					if (!(newehs == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
					{
						if (!Object.ReferenceEquals(exp, UpgradeSymbols.Callxoperator))
						{
							result = ApplyLookupFlowB(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) newehs.getHead()), globals);
						}
						else
						{
							result = newehs.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 12, new Object[]{globals}));
						}
					}
					break;
				case 1:
					newehs = EvaluateAllOperandsC(args, env, globals);
					if (!(newehs == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
					{
						if (!Object.ReferenceEquals(exp, UpgradeSymbols.Callxoperator))
						{
							result = ApplyLookupFlowC(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) newehs.getHead()), globals);
						}
						else
						{
							result = newehs.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 8, new Object[]{globals}));
						}
					}
					break;
				case 0:
					newehs = EvaluateAllOperandsD(args, env, globals);
					if (!(newehs == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
					{
						if (!Object.ReferenceEquals(exp, UpgradeSymbols.Callxoperator))
						{
							result = ApplyLookupFlowD(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) newehs.getHead()), globals);
						}
						else
						{
							result = newehs.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, new Object[]{globals}));
						}
					}
					break;
			}
			// Fallback when no operand pair matched. With Callxoperator the caller gets an empty
			// stream, a SymbolAtom exp is returned unchanged as the result, and any other exp
			// raises OutOfTheLanguageException carrying exp.
			if (newehs == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				if (Object.ReferenceEquals(exp, UpgradeSymbols.Callxoperator))
				{
					result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
				{
					result = exp;
				}
				else
				{
					throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
				}
			}
			// Whichever branch ran above, result is the matched answer, the fallback value, or
			// null when closureid selected no case.
			return result;
		}
	}
}
