/*
 * Builds an addition expression for two operands A and B, choosing its form from the operation's
 * result type. apply runs EvaluateRule only for closure id 0 with an empty argument list.
 * EvaluateRule reads A, B, AType and BType from the environment and writes ResultType, Result and
 * other temporaries back into it. It logs a message when Asp is on and the result type is a bare
 * &Date. When ApplyCodeImprovements is on it tries ConvertArithmeticOperationToCsharp, and only a
 * null result falls through to the type-based branches. TryProve, MatchFrame and ReturnFrameIfNil
 * form a small matcher that returns a frame on success or the empty stream on failure.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.exceptions;
using MSymbol = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom;

namespace Zenletia.VBUpgrade.Rules
{
	/// <summary>
	/// Closure whose apply decides whether the rule runs. The other public methods are steps of
	/// EvaluateRule, and all of them share the environment passed in.
	/// </summary>
	[System.Serializable]
	public class RuleClosure6 : ClosureAtom
	{
		/// <summary>
		/// ResultType is defined first because both the Asp check and every later branch read it.
		/// Result is defined as nil before the optional ConvertArithmeticOperationToCsharp call, so
		/// Result exists for the IsNull test even when ApplyCodeImprovements is false. Each step is
		/// forced with forceAllSolutions before the next one starts.
		/// </summary>
		public Flowable EvaluateRule(Environment env, Globals globals)
		{
			((Sexp)env.defineVariable(CommonSymbols.ResultType, env.lookupVariable(CommonSymbols.GetType).apply(Compound.nil,null,globals))).forceAllSolutions();
			(((((Sexp)env.lookupVariable(CommonSymbols.Asp).apply(Compound.nil,null,globals)).getHead())==(Globals.FALSE)?Globals.FALSE:TryProve(env,globals)).getHead()==(Globals.FALSE)?Globals.TRUE:env.lookupVariable(CommonSymbols.LogEwi).apply(env.lookupVariable(CommonSymbols.LogmAspDateArithmetic).crossCons(Compound.nil),null,globals)).forceAllSolutions();
			((Sexp)env.defineVariable(CommonSymbols.Result, Compound.nil)).forceAllSolutions();
			(((Sexp)env.lookupVariable(CommonSymbols.ApplyCodeImprovements)).getHead()==(Globals.FALSE)?Globals.TRUE:env.setVariable(CommonSymbols.Result, env.lookupVariable(CommonSymbols.ConvertArithmeticOperationToCsharp).apply((AtomConstants.m69820).crossCons(env.lookupVariable(CommonSymbols.AType).crossCons(env.lookupVariable(CommonSymbols.BType).crossCons(env.lookupVariable(CommonSymbols.A).crossCons(env.lookupVariable(CommonSymbols.B).crossCons(Compound.nil))))),null,globals))).forceAllSolutions();
			// hasResult is the negation of IsNull(Result): FALSE when the conversion produced
			// nothing, TRUE otherwise.
			Flowable temp, hasResult;
			if (((Sexp)env.lookupVariable(CommonSymbols.IsNull).apply(env.lookupVariable(CommonSymbols.Result).crossCons(Compound.nil),null,globals)).getHead()!=(Globals.FALSE)) {
				temp = Globals.FALSE;
				hasResult = temp;
			}else hasResult = Globals.TRUE;
			Flowable result;
			// A non-null converted Result is returned as is, and none of the type-based branches
			// run.
			if (((Sexp)hasResult).getHead()!=(Globals.FALSE)) result = env.lookupVariable(CommonSymbols.Result);
			else {
				Flowable isAmbiguous;
				// isAmbiguous is TRUE only when ResultType equals &AmbiguousScalar and neither A
				// nor B equals &Empty. For example, an ambiguous type with A equal to &Empty gives
				// FALSE at the first inner test, and B is never compared.
				if (((Sexp)env.lookupVariable(CommonSymbols.IsEqual).apply(env.lookupVariable(CommonSymbols.ResultType).crossCons(env.lookupVariable(CommonSymbols.AmpAmbiguousScalar).apply(Compound.nil,null,globals).crossCons(Compound.nil)),null,globals)).getHead()!=(Globals.FALSE)) {
					Flowable aNotEmpty;
					if (((Sexp)env.lookupVariable(CommonSymbols.IsEqual).apply(env.lookupVariable(CommonSymbols.A).crossCons(env.lookupVariable(CommonSymbols.AmpEmpty).apply(Compound.nil,null,globals).crossCons(Compound.nil)),null,globals)).getHead()!=(Globals.FALSE)) {
						temp = Globals.FALSE;
						aNotEmpty = temp;
					}else aNotEmpty = Globals.TRUE;
					// This test is reached only when A is not &Empty; B equal to &Empty still
					// makes isAmbiguous FALSE.
					if (((Sexp)aNotEmpty).getHead()!=(Globals.FALSE)) if (((Sexp)env.lookupVariable(CommonSymbols.IsEqual).apply(env.lookupVariable(CommonSymbols.B).crossCons(env.lookupVariable(CommonSymbols.AmpEmpty).apply(Compound.nil,null,globals).crossCons(Compound.nil)),null,globals)).getHead()!=(Globals.FALSE)) {
						temp = Globals.FALSE;
						isAmbiguous = temp;
					}else isAmbiguous = Globals.TRUE;
					else isAmbiguous = Globals.FALSE;
				}else isAmbiguous = Globals.FALSE;
				// Branches are tried in order: ambiguous operands, &String (concatenation), &Date,
				// &Boolean, and ExpandArguments for any other type. ConvertAddDate receives Plus,
				// AType, A, BType, B, an argument order unlike the conversion call above. In the
				// &Boolean branch each operand is coerced on its own: an operand whose type is
				// &Boolean goes through StrictForceType to &Integer, any other goes through
				// ForceType to &Double. So a Boolean A with an Integer B yields
				// Plus(StrictForceType(&Integer, A), ForceType(&Double, B)).
				if (((Sexp)isAmbiguous).getHead()!=(Globals.FALSE)) result=ExecuteBranch(env,globals);
				else if (((Sexp)env.lookupVariable(CommonSymbols.IsEqual).apply(env.lookupVariable(CommonSymbols.ResultType).crossCons(env.lookupVariable(CommonSymbols.AmpString).apply(Compound.nil,null,globals).crossCons(Compound.nil)),null,globals)).getHead()!=(Globals.FALSE)) result=PrepareCall(env,globals);
				else if (((Sexp)env.lookupVariable(CommonSymbols.IsEqual).apply(env.lookupVariable(CommonSymbols.ResultType).crossCons(env.lookupVariable(CommonSymbols.AmpDate).apply(Compound.nil,null,globals).crossCons(Compound.nil)),null,globals)).getHead()!=(Globals.FALSE)) result=env.lookupVariable(CommonSymbols.ConvertAddDate).apply((CommonSymbols.Plus).crossCons(env.lookupVariable(CommonSymbols.AType).crossCons(env.lookupVariable(CommonSymbols.A).crossCons(env.lookupVariable(CommonSymbols.BType).crossCons(env.lookupVariable(CommonSymbols.B).crossCons(Compound.nil))))),null,globals);
				else if (((Sexp)env.lookupVariable(CommonSymbols.IsEqual).apply(env.lookupVariable(CommonSymbols.ResultType).crossCons(env.lookupVariable(CommonSymbols.AmpBoolean).apply(Compound.nil,null,globals).crossCons(Compound.nil)),null,globals)).getHead()!=(Globals.FALSE)) result=env.lookupVariable(CommonSymbols.Plus).apply(((((Sexp)env.lookupVariable(CommonSymbols.IsEqual).apply(env.lookupVariable(CommonSymbols.AmpBoolean).apply(Compound.nil,null,globals).crossCons(env.lookupVariable(CommonSymbols.AType).crossCons(Compound.nil)),null,globals)).getHead())==(Globals.FALSE)?env.lookupVariable(CommonSymbols.ForceType).apply(env.lookupVariable(CommonSymbols.AmpDouble).apply(Compound.nil,null,globals).crossCons(env.lookupVariable(CommonSymbols.A).crossCons(Compound.nil)),null,globals):env.lookupVariable(CommonSymbols.StrictForceType).apply(env.lookupVariable(CommonSymbols.AmpInteger).apply(Compound.nil,null,globals).crossCons(env.lookupVariable(CommonSymbols.A).crossCons(Compound.nil)),null,globals)).crossCons(((((Sexp)env.lookupVariable(CommonSymbols.IsEqual).apply(env.lookupVariable(CommonSymbols.AmpBoolean).apply(Compound.nil,null,globals).crossCons(env.lookupVariable(CommonSymbols.BType).crossCons(Compound.nil)),null,globals)).getHead())==(Globals.FALSE)?env.lookupVariable(CommonSymbols.ForceType).apply(env.lookupVariable(CommonSymbols.AmpDouble).apply(Compound.nil,null,globals).crossCons(env.lookupVariable(CommonSymbols.B).crossCons(Compound.nil)),null,globals):env.lookupVariable(CommonSymbols.StrictForceType).apply(env.lookupVariable(CommonSymbols.AmpInteger).apply(Compound.nil,null,globals).crossCons(env.lookupVariable(CommonSymbols.B).crossCons(Compound.nil)),null,globals)).crossCons(Compound.nil)),null,globals);
				else if (((Sexp)env.lookupVariable(CommonSymbols.IsEqual).apply(env.lookupVariable(CommonSymbols.ResultType).crossCons(env.lookupVariable(CommonSymbols.AmpBoolean).apply(Compound.nil,null,globals).crossCons(Compound.nil)),null,globals)).getHead()!=(Globals.FALSE)) result=Compound.nil;
				else result=(((Sexp)Globals.TRUE).getHead()==(Globals.FALSE)?Globals.FALSE:ExpandArguments(env,globals));
			}
			return result;
		}
		/// <summary>
		/// Handles an ambiguous scalar addition. It emits a Rem pre-statement through
		/// StatementsControl, logs the inconsistent-addition message, then treats both operands as
		/// &amp;Double.
		/// </summary>
		public Flowable ExecuteBranch(Environment env, Globals globals)
		{
			Flowable preStats = MUtils.the_sexecuting(CommonSymbols.AddPreStats,env.lookupVariable(CommonSymbols.StatementsControl));
			Flowable rem = env.lookupVariable(CommonSymbols.Rem);
			Compound remArgs;
			// The argument list for Rem, a one-element list holding AtomConstants.z169833, is
			// built once and cached in AtomConstants.m69834, so later calls reuse the same
			// Compound.
			if ((AtomConstants.m69834)!=null) remArgs=AtomConstants.m69834; else {remArgs = new Compound(AtomConstants.z169833,Compound.nil); AtomConstants.m69834 = remArgs;}
			// The Rem result is wrapped in a one-element list and passed to the pre-statement
			// operation. It is forced here so the operation runs before the addition is built.
			preStats.apply(rem.apply(remArgs,null,globals).crossCons(Compound.nil),null,globals).forceAllSolutions();
			env.lookupVariable(CommonSymbols.LogEwi).apply(env.lookupVariable(CommonSymbols.LogmInconsistentAddition).crossCons(Compound.nil),null,globals).forceAllSolutions();
			// Both operands become &Double regardless of AType and BType.
			return env.lookupVariable(CommonSymbols.Plus).apply(env.lookupVariable(CommonSymbols.ForceType).apply(env.lookupVariable(CommonSymbols.AmpDouble).apply(Compound.nil,null,globals).crossCons(env.lookupVariable(CommonSymbols.A).crossCons(Compound.nil)),null,globals).crossCons(env.lookupVariable(CommonSymbols.ForceType).apply(env.lookupVariable(CommonSymbols.AmpDouble).apply(Compound.nil,null,globals).crossCons(env.lookupVariable(CommonSymbols.B).crossCons(Compound.nil)),null,globals).crossCons(Compound.nil)),null,globals);
		}
		/// <summary>
		/// Handles a string result: both operands are forced to &amp;String and stored as
		/// ConvertedA and ConvertedB, and Concat joins the stored values.
		/// </summary>
		public Flowable PrepareCall(Environment env, Globals globals)
		{
			((Sexp)env.defineVariable(CommonSymbols.ConvertedA, env.lookupVariable(CommonSymbols.ForceType).apply(env.lookupVariable(CommonSymbols.AmpString).apply(Compound.nil,null,globals).crossCons(env.lookupVariable(CommonSymbols.A).crossCons(Compound.nil)),null,globals))).forceAllSolutions();
			((Sexp)env.defineVariable(CommonSymbols.ConvertedB, env.lookupVariable(CommonSymbols.ForceType).apply(env.lookupVariable(CommonSymbols.AmpString).apply(Compound.nil,null,globals).crossCons(env.lookupVariable(CommonSymbols.B).crossCons(Compound.nil)),null,globals))).forceAllSolutions();
			return env.lookupVariable(CommonSymbols.Concat).apply(env.lookupVariable(CommonSymbols.ConvertedA).crossCons(env.lookupVariable(CommonSymbols.ConvertedB).crossCons(Compound.nil)),null,globals);
		}
		/// <summary>
		/// Builds a numeric addition in which both operands are coerced to a common type derived
		/// from their own types.
		/// </summary>
		public Flowable ExpandArguments(Environment env, Globals globals)
		{
			((Sexp)env.defineVariable(CommonSymbols.FinalType, env.lookupVariable(CommonSymbols.HighestNumericType2).apply(env.lookupVariable(CommonSymbols.AType).crossCons(env.lookupVariable(CommonSymbols.BType).crossCons(Compound.nil)),null,globals))).forceAllSolutions();
			// Widening happens twice: first to the higher of AType and BType, then against
			// &Integer. The final type is therefore never ranked below &Integer by
			// HighestNumericType2.
			env.setVariable(CommonSymbols.FinalType, env.lookupVariable(CommonSymbols.HighestNumericType2).apply(env.lookupVariable(CommonSymbols.FinalType).crossCons(env.lookupVariable(CommonSymbols.AmpInteger).apply(Compound.nil,null,globals).crossCons(Compound.nil)),null,globals)).forceAllSolutions();
			((Sexp)env.defineVariable(CommonSymbols.ResultExpr, env.lookupVariable(CommonSymbols.Plus).apply(env.lookupVariable(CommonSymbols.ForceType).apply(env.lookupVariable(CommonSymbols.FinalType).crossCons(env.lookupVariable(CommonSymbols.A).crossCons(Compound.nil)),null,globals).crossCons(env.lookupVariable(CommonSymbols.ForceType).apply(env.lookupVariable(CommonSymbols.FinalType).crossCons(env.lookupVariable(CommonSymbols.B).crossCons(Compound.nil)),null,globals).crossCons(Compound.nil)),null,globals))).forceAllSolutions();
			// ResultExpr is stored in the environment and then read back as the return value.
			return env.lookupVariable(CommonSymbols.ResultExpr);
		}
		/// <summary>
		/// Returns TRUE when the head of ResultType is a bare &amp;Date form, that is, when
		/// MatchFrame yields a frame rather than the empty stream. Matching starts from the empty
		/// PairFrame, so no bindings are carried in.
		/// </summary>
		public Flowable TryProve(Environment env, Globals globals)
		{
			Sexp resultType = env.lookupVariable(CommonSymbols.ResultType)
			.getHead();
			Flowable   matched	= null;
			Frame frame	= PairFrame.nil;
			if (	(matched=MatchFrame(resultType, frame,env, globals
			)) != KStream.theEmptyStream)
			{
				return Globals.TRUE;
			}else
			{
				matched	=PairFrame.nil;
				return Globals.FALSE;
			}
		}
		/// <summary>
		/// Succeeds only when the helper accepts exp as an &amp;Date functor expression. The cdr of
		/// the checked compound then goes to ReturnFrameIfNil, so any element after the functor
		/// makes the match fail.
		/// </summary>
		public Flowable MatchFrame(Sexp exp, Frame cframe,Environment env, Globals globals)
		{if (
			(exp = WfeHelper.wfeFunctorCheckExpression(exp, CommonSymbols.AmpDate))!=null)
			{
				return ReturnFrameIfNil(
				((Compound)exp).cdr, cframe,env, globals
				);
			}else
			{
				// Any other shape yields the empty stream, which TryProve reads as failure.
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Returns the incoming frame unchanged only for an empty list; a non-empty list gives the
		/// empty stream.
		/// </summary>
		public Flowable ReturnFrameIfNil(Compound exp, Frame cframe,Environment env, Globals globals)
		{if (
			exp == Compound.nil
			)
			{
				return cframe;
			}else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Chooses the behaviour of apply: only id 0 evaluates the rule.
		/// </summary>
		public int	closureid = 0;
		public RuleClosure6(int cid, Environment env, Globals globals)
		:base (env) {
			closureid = cid;
		}
		/// <summary>
		/// For id 0 with an empty argument list, the rule runs and its value is returned. A
		/// non-empty argument list sets frame to the empty stream, and exp then decides the
		/// outcome: Callxoperator gives the empty stream, any other symbol is returned as is, and
		/// anything else throws OutOfTheLanguageException.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable   result	= null, frame= null;
			int id = closureid;
			bool condition;
			if (id!=0
			)
			{
			}else
			{
				condition	=! (args == Compound.nil
				);
				if (!condition)
				{
					frame	= PairFrame.nil;
					// The rule runs in env adjoined with the head of the empty PairFrame, and
					// every step of EvaluateRule reads and writes that environment.
					result = EvaluateRule(
					env.adjoin((Frame)(object)frame.getHead()), globals);
				}else
				{
					frame	= KStream.theEmptyStream;
				}
			}
			// Only the empty-stream frame, set for a non-empty argument list, reaches the exp
			// checks below.
			condition	=! (frame == KStream.theEmptyStream
			);
			if (!condition)
			{
				condition	=! (exp == CommonSymbols.Callxoperator
				);
				if (!condition)
				{
					result = KStream.theEmptyStream;
				}else
				{
					condition	=! (exp is SymbolAtom
					);
					if (!condition)
					{
						result = exp;
					}else
					{
						throw new OutOfTheLanguageException(exp);
					}
				}
			}
		return result;
		}
		public override ClosureAtom getcopy(Environment env)
		{
			// The copy keeps closureid but binds the given environment. globals is passed as null,
			// and the constructor does not use it.
			return new RuleClosure6(closureid, env,null);
		}
	}
}
