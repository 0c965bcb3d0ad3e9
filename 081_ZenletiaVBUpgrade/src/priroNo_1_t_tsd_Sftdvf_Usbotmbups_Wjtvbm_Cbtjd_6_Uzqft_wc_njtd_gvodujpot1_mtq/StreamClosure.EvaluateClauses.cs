/*
 * Classifies the value bound to the rule's value variable and produces a rewritten result.
 * EvaluateClauses tries three frame-stream matchers in order against an empty frame. The first one
 * that yields a frame has that frame adjoined to the environment, and a marked constant built from
 * a cached one-element compound is returned. When none match, EvaluateFallback tests whether the
 * value is a constant or an enum element, and ApplyConditionalBranch maps an integer constant
 * value through a lookup or else forces a type. The Scan and Match methods form a layered pattern
 * matcher: each checks one layer (a Dot or Id functor, a list of exactly one element, or equality
 * with a known constant), returns the incoming frame unchanged on success or the empty stream on
 * failure, and chains nested layers through flatmap.
 */
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_njtd_gvodujpot1_mtq
{
	public partial class StreamClosure : ClosureAtom
	{
		public  Flowable EvaluateClauses(Environment env, Globals globals)
		{
			Sexp value;
			// Only the first element of the value variable's stream is examined; any later
			// solutions are ignored.
			value = env.lookupVariable(RuleSymbols.ValueSymbol).getHead();
			Frame cframe;
			Flowable cframe1;
			Flowable cframe2;
			Flowable cframe3;
			// Every matcher starts from the empty frame, so a successful match carries only what
			// that matcher itself binds.
			cframe = PairFrame.nil;
			// Order matters: the matchers are tried in sequence and the first non-empty stream
			// wins, so a value matching several clauses takes the earliest branch. Failure is
			// detected by reference comparison with the shared empty stream.
			if ((cframe1 = InterleaveWithFallback(value, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) cframe1.getHead());
				// The compound is built on first use and cached in a static field, and later calls
				// reuse it. IdKeyword is applied to it, and the result is wrapped in a one-element
				// argument list for MarkConstant.
				return env.lookupVariable(RuleSymbols.MarkConstantSymbol).apply(env.lookupVariable(RuleSymbols.IdKeywordSymbol).apply(VbConstantMappings.CompoundRule183 != null?VbConstantMappings.CompoundRule183:(VbConstantMappings.CompoundRule183 = new Compound(VbConstantMappings.HorizontalAlignmentLeft, (Compound) Compound.nil)), null, globals).crossCons((Flowable) Compound.nil), null, globals);
			}
			else if ((cframe2 = InterleaveWithPromise(value, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) cframe2.getHead());
				return env.lookupVariable(RuleSymbols.MarkConstantSymbol).apply(env.lookupVariable(RuleSymbols.IdKeywordSymbol).apply(VbConstantMappings.CompoundRule182 != null?VbConstantMappings.CompoundRule182:(VbConstantMappings.CompoundRule182 = new Compound(VbConstantMappings.HorizontalAlignmentRight, (Compound) Compound.nil)), null, globals).crossCons((Flowable) Compound.nil), null, globals);
			}
			else if ((cframe3 = InterleaveAlternatives(value, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) cframe3.getHead());
				return env.lookupVariable(RuleSymbols.MarkConstantSymbol).apply(env.lookupVariable(RuleSymbols.IdKeywordSymbol).apply(VbConstantMappings.CompoundRule181 != null?VbConstantMappings.CompoundRule181:(VbConstantMappings.CompoundRule181 = new Compound(VbConstantMappings.HorizontalAlignmentCenter, (Compound) Compound.nil)), null, globals).crossCons((Flowable) Compound.nil), null, globals);
			}
			else
			{
				// No clause matched, so the environment is extended with the head of the empty
				// frame before falling back.
				env = env.adjoin((Frame) PairFrame.nil.getHead());
				return EvaluateFallback(env, globals);
			}
		}
		
		/// <summary>
		/// Both predicates are defined and fully forced before any test, so the later lookups read
		/// settled values rather than lazy streams.
		/// </summary>
		public  Flowable EvaluateFallback(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(RuleSymbols.ConstPredicateSymbol, env.lookupVariable(RuleSymbols.IsConstSymbol).apply(env.lookupVariable(RuleSymbols.ValueSymbol).crossCons((Flowable) Compound.nil), null, globals))).forceAllSolutions();
			((Sexp) env.defineVariable(RuleSymbols.EnumPredicateSymbol, env.lookupVariable(RuleSymbols.IsEnumElementSymbol).apply(env.lookupVariable(RuleSymbols.ValueSymbol).crossCons((Flowable) Compound.nil), null, globals))).forceAllSolutions();
			// The constant predicate is flatmapped with a callback that receives env and globals.
			// A non-FALSE head sends control to the conditional branch.
			if (env.lookupVariable(RuleSymbols.ConstPredicateSymbol).flatmap((InternalFunction) new GenericInternalFunction(this, 25, new object[]{env, globals})).getHead() != Globals.FALSE)
			{
				return ApplyConditionalBranch(env, globals);
			}
			else
			{
				// Neither test held, so the value is forced to the type built from the cached
				// ListColumnAlignmentConstants compound.
				return env.lookupVariable(RuleSymbols.ForceTypeSymbol).apply(env.lookupVariable(RuleSymbols.TypeSymbol).apply(VbConstantMappings.CompoundRule68 != null?VbConstantMappings.CompoundRule68:(VbConstantMappings.CompoundRule68 = new Compound(VbConstantMappings.ListColumnAlignmentConstants, (Compound) Compound.nil)), null, globals).crossCons(env.lookupVariable(RuleSymbols.ValueSymbol).crossCons((Flowable) Compound.nil)), null, globals);
			}
		}
		
		/// <summary>
		/// Acts as a short-circuit or over one predicate result. A concrete non-FALSE argument is
		/// returned as is, while FALSE defers to the enum predicate through a further callback. A
		/// symbolic argument cannot be decided and raises UnknownErrorException.
		/// </summary>
		public  Flowable ContinueOnFalse(Sexp arg, Environment env, Globals globals)
		{
			if (arg.symbolicP())
				throw new UnknownErrorException("Condition not reducible to constant");
			if (arg == Globals.FALSE)
				return env.lookupVariable(RuleSymbols.EnumPredicateSymbol).flatmap((InternalFunction) new GenericInternalFunction(this, 24, new object[]{env, globals}));
			else
				return arg;
		}
		
		/// <summary>
		/// Performs the same constant check as ContinueOnFalse but is terminal: FALSE is returned
		/// as FALSE and no further predicate is consulted.
		/// </summary>
		public  Flowable ReduceConstantCondition(Sexp arg, Environment env, Globals globals)
		{
			if (arg.symbolicP())
				throw new UnknownErrorException("Condition not reducible to constant");
			if (arg == Globals.FALSE)
				return Globals.FALSE;
			else
				return arg;
		}
		
		/// <summary>
		/// When the constant predicate's head is FALSE, the value is read as an enum member;
		/// otherwise it is read as a constant. Either result is forced and stored in the constant
		/// value variable.
		/// </summary>
		public  Flowable ApplyConditionalBranch(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(RuleSymbols.ConstValueSymbol, env.lookupVariable(RuleSymbols.ConstPredicateSymbol).getHead() == Globals.FALSE?env.lookupVariable(RuleSymbols.GetValueFromEnumMemberSymbol).apply(env.lookupVariable(RuleSymbols.ValueSymbol).crossCons((Flowable) Compound.nil), null, globals):env.lookupVariable(RuleSymbols.GetConstValueSymbol).apply(env.lookupVariable(RuleSymbols.ValueSymbol).crossCons((Flowable) Compound.nil), null, globals))).forceAllSolutions();
			// Only an integer constant value is mapped through the column-header alignment lookup.
			// Any other value takes the same forced-type path as EvaluateFallback.
			if (env.lookupVariable(RuleSymbols.IntegerPredicateSymbol).apply(env.lookupVariable(RuleSymbols.ConstValueSymbol).crossCons((Flowable) Compound.nil), null, globals).getHead() != Globals.FALSE)
			{
				return env.lookupVariable(RuleSymbols.GetMscomctllibColumnHeaderAlignmentSymbol).apply(env.lookupVariable(RuleSymbols.ConstValueSymbol).crossCons((Flowable) Compound.nil), null, globals);
			}
			else
			{
				return env.lookupVariable(RuleSymbols.ForceTypeSymbol).apply(env.lookupVariable(RuleSymbols.TypeSymbol).apply(VbConstantMappings.CompoundRule68 != null?VbConstantMappings.CompoundRule68:(VbConstantMappings.CompoundRule68 = new Compound(VbConstantMappings.ListColumnAlignmentConstants, (Compound) Compound.nil)), null, globals).crossCons(env.lookupVariable(RuleSymbols.ValueSymbol).crossCons((Flowable) Compound.nil)), null, globals);
			}
		}
		
		/// <summary>
		/// Interleaves a direct equality match against TwoValue with a deferred alternative.
		/// Solutions from the two sides alternate, and the deferred side is evaluated only when the
		/// stream is read.
		/// </summary>
		public  Flowable InterleaveAlternatives(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame oldFrame;
			Flowable expr;
			// The original frame is captured for the promise, so the deferred branch starts from
			// the same frame as the first match.
			oldFrame = cframe;
			expr = MatchSymbolOrEmpty(exp, cframe, env, globals);
			return expr.interleave(new GenericPromise(this, 23, new object[]{exp, oldFrame, env, globals}));
		}
		
		/// <summary>
		/// These thin entry points forward to the matching chains below without changing their
		/// arguments.
		/// </summary>
		public  Flowable ScanArguments(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return ScanFunctorArguments(exp, cframe, env, globals);
		}
		
		public  Flowable ScanFunctorTail(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return ScanTailOperands(exp, cframe, env, globals);
		}
		
		public  Flowable ScanOperatorBody(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return CheckBoundForm(exp, cframe, env, globals);
		}
		
		public  Flowable ScanOperatorHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return CheckRestForm(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// This is an equality test only: on a match the frame is returned unchanged, so nothing
		/// new is bound.
		/// </summary>
		public  Flowable MatchSymbolOrEmpty(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable result;
			if (!exp.equalp(VbConstantMappings.TwoValue))
			{
				result = KStream.theEmptyStream;
			}
			else
				result = cframe;
			return result;
		}
		
		public  Flowable ScanFunctorArguments(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable result;
			// wfeFunctorCheckExpression returns null when exp is not a Dot form; otherwise the cdr
			// of its result holds the argument list passed on.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.DotSymbol)) != null)
				return ScanArgumentList(((Compound) exp).cdr, cframe, env, globals);
			else
			{
				result = KStream.theEmptyStream;
				return result;
			}
		}
		
		public  Flowable ScanArgumentList(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable result;
			// The first argument is matched here, and each resulting frame is fed to a callback
			// carrying the remaining arguments. An empty argument list fails outright.
			if (exp != Compound.nil)
				result = ScanFirstOperand(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 19, new object[]{exp.cdr, env, globals}));
			else
			{
				result = KStream.theEmptyStream;
			}
			return result;
		}
		
		public  Flowable ScanSingleOperand(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable result;
			// Exactly one element must remain: an empty list or a list with extra elements yields
			// the empty stream.
			if (exp == Compound.nil || exp.cdr != Compound.nil)
			{
				result = KStream.theEmptyStream;
			}
			else
				result = ScanTailPattern(exp.car, cframe, env, globals);
			return result;
		}
		
		public  Flowable ScanTailPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable result;
			// Unwraps an Id form and hands its arguments to the LvwColumnCenter check.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.IdSymbol)) != null)
				return MatchSingleConstant(((Compound) exp).cdr, cframe, env, globals);
			else
			{
				result = KStream.theEmptyStream;
				return result;
			}
		}
		
		public  Flowable MatchSingleConstant(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable result;
			// Succeeds only for a one-argument list whose argument equals LvwColumnCenter. For
			// example, a list of two arguments fails even if its first argument matches.
			if (exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp(VbConstantMappings.LvwColumnCenter))
			{
				result = KStream.theEmptyStream;
			}
			else
				result = cframe;
			return result;
		}
		
		public  Flowable ScanFirstOperand(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable result;
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.DotSymbol)) != null)
				return ScanOperandList(((Compound) exp).cdr, cframe, env, globals);
			else
			{
				result = KStream.theEmptyStream;
				return result;
			}
		}
		
		public  Flowable ScanOperandList(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable result;
			// The first operand is checked against the MsComCtlLib Id form, and the rest of the
			// list is passed to a further callback.
			if (exp != Compound.nil)
				result = ScanSecondOperand(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 18, new object[]{exp.cdr, env, globals}));
			else
			{
				result = KStream.theEmptyStream;
			}
			return result;
		}
		
		public  Flowable ScanNamedOperand(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable result;
			if (exp == Compound.nil || exp.cdr != Compound.nil)
			{
				result = KStream.theEmptyStream;
			}
			else
				result = ScanNamedPattern(exp.car, cframe, env, globals);
			return result;
		}
		
		public  Flowable ScanNamedPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable result;
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.IdSymbol)) != null)
				return MatchNamedOperator(((Compound) exp).cdr, cframe, env, globals);
			else
			{
				result = KStream.theEmptyStream;
				return result;
			}
		}
		
		public  Flowable MatchNamedOperator(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable result;
			// Applies the same one-argument rule as the other Match methods, here against
			// ListColumnAlignmentConstants.
			if (exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp(VbConstantMappings.ListColumnAlignmentConstants))
			{
				result = KStream.theEmptyStream;
			}
			else
				result = cframe;
			return result;
		}
		
		public  Flowable ScanSecondOperand(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable result;
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.IdSymbol)) != null)
				return MatchSecondOperator(((Compound) exp).cdr, cframe, env, globals);
			else
			{
				result = KStream.theEmptyStream;
				return result;
			}
		}
		
		public  Flowable MatchSecondOperator(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable result;
			if (exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp(VbConstantMappings.MsComCtlLib))
			{
				result = KStream.theEmptyStream;
			}
			else
				result = cframe;
			return result;
		}
		
		public  Flowable ScanTailOperands(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable result;
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.DotSymbol)) != null)
				return ScanTailArguments(((Compound) exp).cdr, cframe, env, globals);
			else
			{
				result = KStream.theEmptyStream;
				return result;
			}
		}
		
		public  Flowable ScanTailArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable result;
			// The first argument goes to CheckPairedForm, and each frame it yields is continued
			// with the remaining arguments.
			if (exp != Compound.nil)
				result = CheckPairedForm(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 17, new object[]{exp.cdr, env, globals}));
			else
			{
				result = KStream.theEmptyStream;
			}
			return result;
		}
		
		public  Flowable ScanLeadingOperand(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable result;
			// Exactly one element is required before CheckLeadingForm is tried.
			if (exp == Compound.nil || exp.cdr != Compound.nil)
			{
				result = KStream.theEmptyStream;
			}
			else
				result = CheckLeadingForm(exp.car, cframe, env, globals);
			return result;
		}
	}
}
