/*
 * Implements four arithmetic rewrite rules as one closure, and closureid chooses which rule apply
 * runs: 3 folds a sum of an expression and two numbers, 1 and 2 move an outer number C1 into a
 * plus or minus whose right operand passes the RAdditiveOpEndingWithConstant type check, and 0
 * replaces a division of two numbers by its whole quotient. Each rule is a chain of Match, Bind,
 * Check and Test methods that walks the single argument expression and adds bindings to a Frame.
 * On failure a step returns KStream.theEmptyStream, and on success it returns the frame or a
 * stream of frames. Where a step can yield several results, the chain resumes through flatmap with
 * a GenericInternalFunction whose integer label is dispatched back into call, with its pending
 * arguments carried in the state array. apply runs the match, then builds the replacement by
 * applying functions looked up in the environment extended with the frame, and ends with
 * SimplifyArithmeticExpression.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot6_mtq{
	/// <summary>
	/// Copies bound to other environments come from getcopy. Per-match data lives only in frames
	/// and state arrays, not in fields; the fields are closureid and the inherited env.
	/// </summary>
	[Serializable]
	public class ConstantFoldingClosure:
		ClosureAtom
	{
		/// <summary>
		/// Entry for rule 3. args must hold exactly one expression, and matching starts from the
		/// empty PairFrame. For PlusMarker(PlusMarker(x, 2), 3) the frame ends with Exp1 = x, C1 =
		/// 2 and C2 = 3.
		/// </summary>
		public Flowable MatchSumOfConstants(
			Compound exp, 
			Environment env, 
			Globals globals)
		{

			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				return MatchSumOfConstantsPlus(
					exp.car, cframe, env, globals);
			}
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// A non-null result of wfeFunctorCheckExpression means the functor is PlusMarker; the code
		/// then treats the expression as a Compound whose cdr is its argument list.
		/// </summary>
		public Flowable MatchSumOfConstantsPlus(
			Sexp exp, 
			Frame cframe, 
			Environment env, 
			Globals globals)
		{

			if((exp = WfeHelper.wfeFunctorCheckExpression(
				exp, SymbolCatalog.PlusMarker)) != null)
			{
				return MatchSumOfConstantsPlusArgs(
					((Compound)exp).cdr, cframe, env, globals);
			}
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// The first argument must itself be a PlusMarker term. The rest of the list, env and
		/// globals go into the state array, so that label 14 in call can continue with
		/// MatchSumOfConstantsC2 for each frame the inner match yields. An empty argument list
		/// fails at once.
		/// </summary>
		public Flowable MatchSumOfConstantsPlusArgs(
			Compound exp, 
			Frame cframe, 
			Environment env, 
			Globals globals)
		{

			if(exp != Compound.nil)
			{
				Flowable matchresult =
					MatchSumOfConstantsInnerPlus(exp.car, cframe, env, globals);
				return matchresult.flatmap(new GenericInternalFunction(this, 14, new object[] { exp.cdr, env, globals }));
			}
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Exactly one argument may remain, so the outer sum has exactly two arguments; a
		/// three-argument sum such as PlusMarker(PlusMarker(x, 2), 3, 4) fails here.
		/// </summary>
		public Flowable MatchSumOfConstantsC2(
			Compound exp, 
			Frame cframe, 
			Environment env, 
			Globals globals)
		{

			if(exp != Compound.nil && exp.cdr == Compound.nil)
			{
				return CheckSumOfConstantsC2(
					BindSumOfConstantsC2(exp.car, cframe, env, globals), env, globals);
			}
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Runs the C2 test in env extended with the new frame. An empty test stream fails. A
		/// single value passes the frame on unless that value is Globals.FALSE. A longer stream is
		/// filtered by label 13, which keeps the frame for each non-FALSE element and drops each
		/// FALSE one.
		/// </summary>
		public Flowable CheckSumOfConstantsC2(
			Flowable matchresult, 
			Environment env, 
			Globals globals)
		{

			// This early exit is what makes the Frame cast below hold, since the only other value
			// BindSumOfConstantsC2 returns is a frame.
			if(matchresult == KStream.theEmptyStream)
			{
				return KStream.theEmptyStream;
			}

			Flowable result = null;

			result = TestSumOfConstantsC2(
				env.adjoin((Frame)matchresult), globals);

			if(result == KStream.theEmptyStream)
			{
				result = KStream.theEmptyStream;
			}
			else
			{
				if(result.isSingletonStream())
				{
					// Compares the single-value stream itself with Globals.FALSE, so only that
					// atom counts as failure and any other value passes.
					if(result != Globals.FALSE)
					{
						result = matchresult;
					}
					else
						result = KStream.theEmptyStream;
				}
				else {
					result = result.flatmap(new GenericInternalFunction(this, 13, new object[] { matchresult }));
				}

			}
			return result;
		}

		/// <summary>
		/// Applies the IsNumber function bound in env to a one-element argument list holding C2's
		/// value, built by crossCons onto Compound.nil; null goes in as apply's exp argument.
		/// </summary>
		public Flowable TestSumOfConstantsC2(
			Environment env, 
			Globals globals)
		{

			return env.lookupVariable(
				SymbolCatalog.IsNumber).apply(env.lookupVariable(
				SymbolCatalog.C2).crossCons(Compound.nil), null, globals);
		}

		/// <summary>
		/// The match result is the frame returned by addBinding, with C2 bound to the raw argument
		/// expression, not to an evaluated value.
		/// </summary>
		public Flowable BindSumOfConstantsC2(
			Sexp exp, 
			Frame cframe, 
			Environment env, 
			Globals globals)
		{

			cframe = cframe.addBinding(new Binding(SymbolCatalog.C2, exp));
			return cframe;
		}

		/// <summary>
		/// Same functor check as MatchSumOfConstantsPlus, applied to the outer sum's first
		/// argument.
		/// </summary>
		public Flowable MatchSumOfConstantsInnerPlus(
			Sexp exp, 
			Frame cframe, 
			Environment env, 
			Globals globals)
		{

			if((exp = WfeHelper.wfeFunctorCheckExpression(
				exp, SymbolCatalog.PlusMarker)) != null)
			{
				return MatchSumOfConstantsInnerPlusArgs(
					((Compound)exp).cdr, cframe, env, globals);
			}
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Exp1 is bound to the first argument with no condition, so it may be any expression.
		/// Exactly one further argument must follow for C1, which gives the inner sum exactly two
		/// arguments.
		/// </summary>
		public Flowable MatchSumOfConstantsInnerPlusArgs(
			Compound exp, 
			Frame cframe, 
			Environment env, 
			Globals globals)
		{

			if(exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(
					SymbolCatalog.Exp1, exp.car));
				exp = exp.cdr;

			}
			else
				return KStream.theEmptyStream;

			if(exp != Compound.nil && exp.cdr == Compound.nil)
			{
				return CheckSumOfConstantsC1(
					BindSumOfConstantsC1(exp.car, cframe, env, globals), env, globals);
			}
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Same outcome rules as CheckSumOfConstantsC2; a multi-valued test is filtered through
		/// label 12.
		/// </summary>
		public Flowable CheckSumOfConstantsC1(
			Flowable matchresult, 
			Environment env, 
			Globals globals)
		{

			if(matchresult == KStream.theEmptyStream)
			{
				return KStream.theEmptyStream;
			}

			Flowable result = null;

			result = TestSumOfConstantsC1(
				env.adjoin((Frame)matchresult), globals);

			if(result == KStream.theEmptyStream)
			{
				result = KStream.theEmptyStream;
			}
			else
			{
				if(result.isSingletonStream())
				{
					if(result != Globals.FALSE)
					{
						result = matchresult;
					}
					else
						result = KStream.theEmptyStream;
				}
				else {
					result = result.flatmap(new GenericInternalFunction(this, 12, new object[] { matchresult }));
				}

			}
			return result;
		}

		/// <summary>
		/// Same IsNumber test as TestSumOfConstantsC2, applied to C1.
		/// </summary>
		public Flowable TestSumOfConstantsC1(
			Environment env, 
			Globals globals)
		{

			return env.lookupVariable(
				SymbolCatalog.IsNumber).apply(env.lookupVariable(
				SymbolCatalog.C1).crossCons(Compound.nil), null, globals);
		}

		public Flowable BindSumOfConstantsC1(
			Sexp exp, 
			Frame cframe, 
			Environment env, 
			Globals globals)
		{

			cframe = cframe.addBinding(new Binding(SymbolCatalog.C1, exp));
			return cframe;
		}

		/// <summary>
		/// Builds PlusMarker(Exp1, PlusOp(C1, C2)) from functions bound in env, so PlusOp computes
		/// the folded constant before the new sum exists, and then simplifies the whole term. With
		/// Exp1 = x, C1 = 2 and C2 = 3, PlusOp yields 5 and the term becomes x plus 5.
		/// </summary>
		public Flowable RewriteSumOfConstants(
			Environment env, 
			Globals globals)
		{

			return env.lookupVariable(
				SymbolCatalog.SimplifyArithmeticExpression).apply(env.lookupVariable(
				SymbolCatalog.PlusMarker).apply(env.lookupVariable(
				SymbolCatalog.Exp1).crossCons(env.lookupVariable(
				SymbolCatalog.PlusOp).apply(env.lookupVariable(
				SymbolCatalog.C1).crossCons(env.lookupVariable(
				SymbolCatalog.C2).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals);
		}

		/// <summary>
		/// Entry for rule 2. The single argument must be a PlusMarker term whose first argument is
		/// a two-argument MinusMarker term and whose second and last argument is a number, bound as
		/// C1.
		/// </summary>
		public Flowable MatchMinusPlusConstant(
			Compound exp, 
			Environment env, 
			Globals globals)
		{

			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				return MatchMinusPlusConstantPlus(
					exp.car, cframe, env, globals);
			}
			else
				return KStream.theEmptyStream;
		}

		public Flowable MatchMinusPlusConstantPlus(
			Sexp exp, 
			Frame cframe, 
			Environment env, 
			Globals globals)
		{

			if((exp = WfeHelper.wfeFunctorCheckExpression(
				exp, SymbolCatalog.PlusMarker)) != null)
			{
				return MatchMinusPlusConstantPlusArgs(
					((Compound)exp).cdr, cframe, env, globals);
			}
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Label 10 continues with MatchMinusPlusConstantC1 on the remaining arguments, once for
		/// each frame the minus match yields.
		/// </summary>
		public Flowable MatchMinusPlusConstantPlusArgs(
			Compound exp, 
			Frame cframe, 
			Environment env, 
			Globals globals)
		{

			if(exp != Compound.nil)
			{
				Flowable matchresult =
					MatchMinusPlusConstantMinus(exp.car, cframe, env, globals);
				return matchresult.flatmap(new GenericInternalFunction(this, 10, new object[] { exp.cdr, env, globals }));
			}
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Exactly one argument must remain for C1, as in the sum rule.
		/// </summary>
		public Flowable MatchMinusPlusConstantC1(
			Compound exp, 
			Frame cframe, 
			Environment env, 
			Globals globals)
		{

			if(exp != Compound.nil && exp.cdr == Compound.nil)
			{
				return CheckMinusPlusConstantC1(
					BindMinusPlusConstantC1(exp.car, cframe, env, globals), env, globals);
			}
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Same outcome rules as CheckSumOfConstantsC2; a multi-valued test is filtered through
		/// label 9.
		/// </summary>
		public Flowable CheckMinusPlusConstantC1(
			Flowable matchresult, 
			Environment env, 
			Globals globals)
		{

			if(matchresult == KStream.theEmptyStream)
			{
				return KStream.theEmptyStream;
			}

			Flowable result = null;

			result = TestMinusPlusConstantC1(
				env.adjoin((Frame)matchresult), globals);

			if(result == KStream.theEmptyStream)
			{
				result = KStream.theEmptyStream;
			}
			else
			{
				if(result.isSingletonStream())
				{
					if(result != Globals.FALSE)
					{
						result = matchresult;
					}
					else
						result = KStream.theEmptyStream;
				}
				else {
					result = result.flatmap(new GenericInternalFunction(this, 9, new object[] { matchresult }));
				}

			}
			return result;
		}

		public Flowable TestMinusPlusConstantC1(
			Environment env, 
			Globals globals)
		{

			return env.lookupVariable(
				SymbolCatalog.IsNumber).apply(env.lookupVariable(
				SymbolCatalog.C1).crossCons(Compound.nil), null, globals);
		}

		public Flowable BindMinusPlusConstantC1(
			Sexp exp, 
			Frame cframe, 
			Environment env, 
			Globals globals)
		{

			cframe = cframe.addBinding(new Binding(SymbolCatalog.C1, exp));
			return cframe;
		}

		/// <summary>
		/// Same functor check pattern, here with MinusMarker on the outer sum's first argument.
		/// </summary>
		public Flowable MatchMinusPlusConstantMinus(
			Sexp exp, 
			Frame cframe, 
			Environment env, 
			Globals globals)
		{

			if((exp = WfeHelper.wfeFunctorCheckExpression(
				exp, SymbolCatalog.MinusMarker)) != null)
			{
				return MatchMinusPlusConstantMinusArgs(
					((Compound)exp).cdr, cframe, env, globals);
			}
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Requires exactly two arguments. Exp1 is bound to the first unconditionally. Exp2 is
		/// bound to the second only if AMHelper.isType accepts it as RAdditiveOpEndingWithConstant
		/// in env; otherwise the match fails. On success the frame itself is the Flowable result.
		/// </summary>
		public Flowable MatchMinusPlusConstantMinusArgs(
			Compound exp, 
			Frame cframe, 
			Environment env, 
			Globals globals)
		{

			if(exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(
					SymbolCatalog.Exp1, exp.car));
				exp = exp.cdr;

				if(AMHelper.isType(SymbolCatalog.RAdditiveOpEndingWithConstant, exp.car, env, globals))
				{
					cframe = cframe.addBinding(new Binding(
						SymbolCatalog.Exp2, exp.car));
				}
				else
					return KStream.theEmptyStream;

				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Builds MinusMarker(Exp1, MinusMarker(Exp2, C1)), simplifying the inner term first and
		/// then the outer one. With Exp1 = a, Exp2 = b plus 4 and C1 = 1, the matched (a minus (b
		/// plus 4)) plus 1 becomes a minus ((b plus 4) minus 1), and the inner simplification can
		/// fold the 4 and the 1.
		/// </summary>
		public Flowable RewriteMinusPlusConstant(
			Environment env, 
			Globals globals)
		{

			return env.lookupVariable(
				SymbolCatalog.SimplifyArithmeticExpression).apply(env.lookupVariable(
				SymbolCatalog.MinusMarker).apply(env.lookupVariable(
				SymbolCatalog.Exp1).crossCons(env.lookupVariable(
				SymbolCatalog.SimplifyArithmeticExpression).apply(env.lookupVariable(
				SymbolCatalog.MinusMarker).apply(env.lookupVariable(
				SymbolCatalog.Exp2).crossCons(env.lookupVariable(
				SymbolCatalog.C1).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals);
		}

		/// <summary>
		/// Entry for rule 1. Its shape is like rule 3's, but the inner PlusMarker's second argument
		/// is Exp2, checked with the type test, rather than a number, and the outer second argument
		/// is C1.
		/// </summary>
		public Flowable MatchPlusPlusConstant(
			Compound exp, 
			Environment env, 
			Globals globals)
		{

			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				return MatchPlusPlusConstantPlus(
					exp.car, cframe, env, globals);
			}
			else
				return KStream.theEmptyStream;
		}

		public Flowable MatchPlusPlusConstantPlus(
			Sexp exp, 
			Frame cframe, 
			Environment env, 
			Globals globals)
		{

			if((exp = WfeHelper.wfeFunctorCheckExpression(
				exp, SymbolCatalog.PlusMarker)) != null)
			{
				return MatchPlusPlusConstantPlusArgs(
					((Compound)exp).cdr, cframe, env, globals);
			}
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Label 7 continues with MatchPlusPlusConstantC1 on the rest of the outer argument list
		/// for each inner-match frame.
		/// </summary>
		public Flowable MatchPlusPlusConstantPlusArgs(
			Compound exp, 
			Frame cframe, 
			Environment env, 
			Globals globals)
		{

			if(exp != Compound.nil)
			{
				Flowable matchresult =
					MatchPlusPlusConstantInnerPlus(exp.car, cframe, env, globals);
				return matchresult.flatmap(new GenericInternalFunction(this, 7, new object[] { exp.cdr, env, globals }));
			}
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Exactly one argument must remain, and it becomes C1.
		/// </summary>
		public Flowable MatchPlusPlusConstantC1(
			Compound exp, 
			Frame cframe, 
			Environment env, 
			Globals globals)
		{

			if(exp != Compound.nil && exp.cdr == Compound.nil)
			{
				return CheckPlusPlusConstantC1(
					BindPlusPlusConstantC1(exp.car, cframe, env, globals), env, globals);
			}
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Same outcome rules as CheckSumOfConstantsC2; a multi-valued test is filtered through
		/// label 6.
		/// </summary>
		public Flowable CheckPlusPlusConstantC1(
			Flowable matchresult, 
			Environment env, 
			Globals globals)
		{

			if(matchresult == KStream.theEmptyStream)
			{
				return KStream.theEmptyStream;
			}

			Flowable result = null;

			result = TestPlusPlusConstantC1(
				env.adjoin((Frame)matchresult), globals);

			if(result == KStream.theEmptyStream)
			{
				result = KStream.theEmptyStream;
			}
			else
			{
				if(result.isSingletonStream())
				{
					if(result != Globals.FALSE)
					{
						result = matchresult;
					}
					else
						result = KStream.theEmptyStream;
				}
				else {
					result = result.flatmap(new GenericInternalFunction(this, 6, new object[] { matchresult }));
				}

			}
			return result;
		}

		public Flowable TestPlusPlusConstantC1(
			Environment env, 
			Globals globals)
		{

			return env.lookupVariable(
				SymbolCatalog.IsNumber).apply(env.lookupVariable(
				SymbolCatalog.C1).crossCons(Compound.nil), null, globals);
		}

		public Flowable BindPlusPlusConstantC1(
			Sexp exp, 
			Frame cframe, 
			Environment env, 
			Globals globals)
		{

			cframe = cframe.addBinding(new Binding(SymbolCatalog.C1, exp));
			return cframe;
		}

		public Flowable MatchPlusPlusConstantInnerPlus(
			Sexp exp, 
			Frame cframe, 
			Environment env, 
			Globals globals)
		{

			if((exp = WfeHelper.wfeFunctorCheckExpression(
				exp, SymbolCatalog.PlusMarker)) != null)
			{
				return MatchPlusPlusConstantInnerPlusArgs(
					((Compound)exp).cdr, cframe, env, globals);
			}
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Same two-argument binding as MatchMinusPlusConstantMinusArgs, with the Exp2 type check,
		/// here under a PlusMarker functor.
		/// </summary>
		public Flowable MatchPlusPlusConstantInnerPlusArgs(
			Compound exp, 
			Frame cframe, 
			Environment env, 
			Globals globals)
		{

			if(exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(
					SymbolCatalog.Exp1, exp.car));
				exp = exp.cdr;

				if(AMHelper.isType(SymbolCatalog.RAdditiveOpEndingWithConstant, exp.car, env, globals))
				{
					cframe = cframe.addBinding(new Binding(
						SymbolCatalog.Exp2, exp.car));
				}
				else
					return KStream.theEmptyStream;

				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Builds PlusMarker(Exp1, PlusMarker(Exp2, C1)), simplifying the inner sum first. With
		/// Exp1 = a, Exp2 = b plus 4 and C1 = 1, the matched (a plus (b plus 4)) plus 1 becomes a
		/// plus ((b plus 4) plus 1).
		/// </summary>
		public Flowable RewritePlusPlusConstant(
			Environment env, 
			Globals globals)
		{

			return env.lookupVariable(
				SymbolCatalog.SimplifyArithmeticExpression).apply(env.lookupVariable(
				SymbolCatalog.PlusMarker).apply(env.lookupVariable(
				SymbolCatalog.Exp1).crossCons(env.lookupVariable(
				SymbolCatalog.SimplifyArithmeticExpression).apply(env.lookupVariable(
				SymbolCatalog.PlusMarker).apply(env.lookupVariable(
				SymbolCatalog.Exp2).crossCons(env.lookupVariable(
				SymbolCatalog.C1).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals);
		}

		/// <summary>
		/// Entry for rule 0. The single argument must be a DivideMarker term. env and globals are
		/// saved in the state array so that label 4 can run the whole-quotient test on each frame
		/// the match yields.
		/// </summary>
		public Flowable MatchDivideConstants(
			Compound exp, 
			Environment env, 
			Globals globals)
		{

			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				Flowable matchresult =
					MatchDivideConstantsExpression(exp.car, cframe, env, globals);
				return matchresult.flatmap(new GenericInternalFunction(this, 4, new object[] { env, globals }));
			}
			else
				return KStream.theEmptyStream;
		}

		public Flowable TestDivideConstantsIntegerResult(
			Environment env, 
			Globals globals)
		{

			// Succeeds only when C1 / C2 counts as an integer. Whether a zero divisor C2
			// raises an error or yields a non-integer depends on DivideOp.
			return env.lookupVariable(
				SymbolCatalog.IsInteger).apply(env.lookupVariable(
				SymbolCatalog.DivideOp).apply(env.lookupVariable(
				SymbolCatalog.C1).crossCons(env.lookupVariable(
				SymbolCatalog.C2).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals);
		}

		public Flowable MatchDivideConstantsExpression(
			Sexp exp, 
			Frame cframe, 
			Environment env, 
			Globals globals)
		{

			return MatchDivideConstantsDivide(
				exp, cframe, env, globals);
		}

		public Flowable MatchDivideConstantsDivide(
			Sexp exp, 
			Frame cframe, 
			Environment env, 
			Globals globals)
		{

			if((exp = WfeHelper.wfeFunctorCheckExpression(
				exp, SymbolCatalog.DivideMarker)) != null)
			{
				return MatchDivideConstantsDivideArgs(
					((Compound)exp).cdr, cframe, env, globals);
			}
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// C1 is bound and tested before the rest of the list is looked at. A one-argument division
		/// therefore fails only later, in MatchDivideConstantsC2. Label 2 carries the remaining
		/// arguments to that method.
		/// </summary>
		public Flowable MatchDivideConstantsDivideArgs(
			Compound exp, 
			Frame cframe, 
			Environment env, 
			Globals globals)
		{

			if(exp != Compound.nil)
			{
				Flowable matchresult =
					CheckDivideConstantsC1(BindDivideConstantsC1(exp.car, cframe, env, globals), env, globals);
				return matchresult.flatmap(new GenericInternalFunction(this, 2, new object[] { exp.cdr, env, globals }));
			}
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Exactly one argument must remain for C2, so DivideMarker(8, 4) matches with C2 = 4 while
		/// DivideMarker(8, 4, 2) fails.
		/// </summary>
		public Flowable MatchDivideConstantsC2(
			Compound exp, 
			Frame cframe, 
			Environment env, 
			Globals globals)
		{

			if(exp != Compound.nil && exp.cdr == Compound.nil)
			{
				return CheckDivideConstantsC2(
					BindDivideConstantsC2(exp.car, cframe, env, globals), env, globals);
			}
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Same outcome rules as CheckSumOfConstantsC2; a multi-valued test is filtered through
		/// label 1.
		/// </summary>
		public Flowable CheckDivideConstantsC2(
			Flowable matchresult, 
			Environment env, 
			Globals globals)
		{

			if(matchresult == KStream.theEmptyStream)
			{
				return KStream.theEmptyStream;
			}

			Flowable result = null;

			result = TestDivideConstantsC2(
				env.adjoin((Frame)matchresult), globals);

			if(result == KStream.theEmptyStream)
			{
				result = KStream.theEmptyStream;
			}
			else
			{
				if(result.isSingletonStream())
				{
					if(result != Globals.FALSE)
					{
						result = matchresult;
					}
					else
						result = KStream.theEmptyStream;
				}
				else {
					result = result.flatmap(new GenericInternalFunction(this, 1, new object[] { matchresult }));
				}

			}
			return result;
		}

		public Flowable TestDivideConstantsC2(
			Environment env, 
			Globals globals)
		{

			return env.lookupVariable(
				SymbolCatalog.IsNumber).apply(env.lookupVariable(
				SymbolCatalog.C2).crossCons(Compound.nil), null, globals);
		}

		public Flowable BindDivideConstantsC2(
			Sexp exp, 
			Frame cframe, 
			Environment env, 
			Globals globals)
		{

			cframe = cframe.addBinding(new Binding(SymbolCatalog.C2, exp));
			return cframe;
		}

		/// <summary>
		/// Same outcome rules as CheckSumOfConstantsC2; a multi-valued test is filtered through
		/// label 0.
		/// </summary>
		public Flowable CheckDivideConstantsC1(
			Flowable matchresult, 
			Environment env, 
			Globals globals)
		{

			if(matchresult == KStream.theEmptyStream)
			{
				return KStream.theEmptyStream;
			}

			Flowable result = null;

			result = TestDivideConstantsC1(
				env.adjoin((Frame)matchresult), globals);

			if(result == KStream.theEmptyStream)
			{
				result = KStream.theEmptyStream;
			}
			else
			{
				if(result.isSingletonStream())
				{
					if(result != Globals.FALSE)
					{
						result = matchresult;
					}
					else
						result = KStream.theEmptyStream;
				}
				else {
					result = result.flatmap(new GenericInternalFunction(this, 0, new object[] { matchresult }));
				}

			}
			return result;
		}

		public Flowable TestDivideConstantsC1(
			Environment env, 
			Globals globals)
		{

			return env.lookupVariable(
				SymbolCatalog.IsNumber).apply(env.lookupVariable(
				SymbolCatalog.C1).crossCons(Compound.nil), null, globals);
		}

		public Flowable BindDivideConstantsC1(
			Sexp exp, 
			Frame cframe, 
			Environment env, 
			Globals globals)
		{

			cframe = cframe.addBinding(new Binding(SymbolCatalog.C1, exp));
			return cframe;
		}

		public Flowable RewriteDivideConstants(
			Environment env, 
			Globals globals)
		{

			// Replaces the division with the quotient, which the integer test found whole. For
			// example, 8 / 4 gives 2, while 7 / 2 fails that test and is not replaced.
			return env.lookupVariable(
				SymbolCatalog.SimplifyArithmeticExpression).apply(env.lookupVariable(
				SymbolCatalog.Round).apply(env.lookupVariable(
				SymbolCatalog.DivideOp).apply(env.lookupVariable(
				SymbolCatalog.C1).crossCons(env.lookupVariable(
				SymbolCatalog.C2).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals);
		}

		/// <summary>
		/// Selects the rule in apply: 3 sum of constants, 2 minus, 1 plus, 0 divide. getcopy
		/// carries it into copies.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// globals is accepted but not stored; only env is passed to the base class.
		/// </summary>
		public ConstantFoldingClosure(
			int cid,
			Environment env,
			Globals globals)
			:
			base(env)
		{
				closureid = cid;
		}

		/// <summary>
		/// Continuation dispatcher for the GenericInternalFunction objects built in this class. arg
		/// is one element of the stream being flatmapped, and state is the array saved when the
		/// continuation was made. Labels 15, 11, 8 and 5 rewrite one frame for rules 3, 2, 1 and 0.
		/// Labels 14, 10, 7 and 2 continue a match on the remaining arguments. The other labels
		/// filter test values. A label not listed falls to default and returns null.
		/// </summary>
		override public Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable result = null;
			switch(label)
			{
				case 15:
				// The adjoined environment is stored in InternalFunction.addjoinresult before use,
				// so that member holds the environment of the latest rewrite done here.
				InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
				result = RewriteSumOfConstants(InternalFunction.addjoinresult, (Globals)state[0]);
				break;
				case 14:
				// state holds the remaining argument list, env and globals, saved by
				// MatchSumOfConstantsPlusArgs; arg is one frame from the inner match.
				result = MatchSumOfConstantsC2((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
				break;
				case 13:
				// A FALSE test value returns the empty stream at once; any other value yields the
				// frame saved in state.
				if(arg != Globals.FALSE)
				{
					result = (Flowable)state[0];
				}
				else
					return KStream.theEmptyStream;

				break;
				case 12:
				if(arg != Globals.FALSE)
				{
					result = (Flowable)state[0];
				}
				else
					return KStream.theEmptyStream;

				break;
				case 11:
				InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
				result = RewriteMinusPlusConstant(InternalFunction.addjoinresult, (Globals)state[0]);
				break;
				case 10:
				result = MatchMinusPlusConstantC1((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
				break;
				case 9:
				if(arg != Globals.FALSE)
				{
					result = (Flowable)state[0];
				}
				else
					return KStream.theEmptyStream;

				break;
				case 8:
				InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
				result = RewritePlusPlusConstant(InternalFunction.addjoinresult, (Globals)state[0]);
				break;
				case 7:
				result = MatchPlusPlusConstantC1((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
				break;
				case 6:
				if(arg != Globals.FALSE)
				{
					result = (Flowable)state[0];
				}
				else
					return KStream.theEmptyStream;

				break;
				case 5:
				InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
				result = RewriteDivideConstants(InternalFunction.addjoinresult, (Globals)state[0]);
				break;
				// The divide rule checks its whole-number condition only after both C1 and C2 are
				// bound, because the test divides C1 by C2. A singleton
				// truthy result returns the frame itself.
				case 4:
				Flowable matchresult4 = null;

				// state here holds env and globals as saved by MatchDivideConstants, and arg is
				// the frame with both C1 and C2 bound.
				matchresult4 = TestDivideConstantsIntegerResult((
					(Environment)state[0]).adjoin((Frame)arg), (Globals)state[1]);

				if(matchresult4 == KStream.theEmptyStream)
				{
					result = KStream.theEmptyStream;
				}
				else {
					if(matchresult4.isSingletonStream())
					{
						if(matchresult4 != Globals.FALSE)
						{
							return arg;
						}
						else
							result = KStream.theEmptyStream;
					}
					else {
						// A multi-valued integer test is filtered by label 3, which keeps the
						// saved frame for each non-FALSE value.
						return matchresult4.flatmap(new GenericInternalFunction(this, 3, new object[] { arg }));
					}

				}
				break;
				case 3:
				if(arg != Globals.FALSE)
				{
					result = (Flowable)state[0];
				}
				else
					return KStream.theEmptyStream;

				break;
				case 2:
				result = MatchDivideConstantsC2((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
				break;
				case 1:
				if(arg != Globals.FALSE)
				{
					result = (Flowable)state[0];
				}
				else
					return KStream.theEmptyStream;

				break;
				case 0:
				if(arg != Globals.FALSE)
				{
					result = (Flowable)state[0];
				}
				else
					return KStream.theEmptyStream;

				break;
				default:
				break;
			}
			return result;
		}

		/// <summary>
		/// Runs the rule chosen by closureid on args. When exp is not CallXOperator, only the first
		/// frame, taken with getHead, is rewritten, and that single result is returned. When exp is
		/// CallXOperator, every frame is rewritten lazily through the label 15, 11, 8 or 5
		/// continuation.
		/// </summary>
		override public Flowable apply(
			Compound args,
			Flowable exp,
			Globals globals)
		{

			Flowable evalList = null;
			Flowable result = null;
			switch(closureid)
			{
				case 3:
				evalList = MatchSumOfConstants(args, env, globals);
				if (evalList != KStream.theEmptyStream)
				{
					// For example, with rule 3 on PlusMarker(PlusMarker(x, 2), 3) and any other
					// exp, the first frame gives the simplified sum of x and 5.
					if (exp != SymbolCatalog.CallXOperator)
					{
						result = RewriteSumOfConstants((Environment)env.adjoin((Frame)evalList.getHead()),
						(Globals)globals);
					}
					else
						return evalList.flatmap(new GenericInternalFunction(this, 15, new object[] { globals }));
				}
				break;
				case 2:
				evalList = MatchMinusPlusConstant(args, env, globals);
				if (evalList != KStream.theEmptyStream)
				{
					if (exp != SymbolCatalog.CallXOperator)
					{
						result = RewriteMinusPlusConstant((Environment)env.adjoin((Frame)evalList.getHead()),
						(Globals)globals);
					}
					else
						return evalList.flatmap(new GenericInternalFunction(this, 11, new object[] { globals }));
				}
				break;
				case 1:
				evalList = MatchPlusPlusConstant(args, env, globals);
				if (evalList != KStream.theEmptyStream)
				{
					if (exp != SymbolCatalog.CallXOperator)
					{
						result = RewritePlusPlusConstant((Environment)env.adjoin((Frame)evalList.getHead()),
						(Globals)globals);
					}
					else
						return evalList.flatmap(new GenericInternalFunction(this, 8, new object[] { globals }));
				}
				break;
				case 0:
				evalList = MatchDivideConstants(args, env, globals);
				if (evalList != KStream.theEmptyStream)
				{
					if (exp != SymbolCatalog.CallXOperator)
					{
						result = RewriteDivideConstants((Environment)env.adjoin((Frame)evalList.getHead()),
						(Globals)globals);
					}
					else
						return evalList.flatmap(new GenericInternalFunction(this, 5, new object[] { globals }));
				}
				break;
			}
			// evalList is the empty stream only when the chosen match failed. A failed match then
			// yields the empty stream for CallXOperator, returns a SymbolAtom exp unchanged, and
			// raises OutOfTheLanguageException for any other exp.
			if (evalList == KStream.theEmptyStream)
			{
				if (exp == SymbolCatalog.CallXOperator)
				{
					result = KStream.theEmptyStream;
				}
				else
					if (exp is SymbolAtom)
					{
						result = exp;
					}
					else
						throw new OutOfTheLanguageException(exp);
			}
			return result;
		}

		/// <summary>
		/// Binds the same rule to another environment. It passes null for globals, which the
		/// constructor does not keep.
		/// </summary>
		override public ClosureAtom getcopy(Environment env)
		{
			return new ConstantFoldingClosure(closureid, env, null);
		}
	}

}
