/*
 * Matches and rewrites s-expression statements. Each matching method takes an expression and a
 * frame of bindings and returns a stream of extended frames, or the empty stream when there is no
 * match; numbered continuations carry the search into the next step. MatchArguments starts the
 * chain. It binds IsScoped, expects a seq form, and splits its elements into S1, a chosen element
 * and the rest. FilterStringScopedName keeps only frames whose ScopedName passes IsString.
 * DefineResult fills in Result and ScopedNameSegment before BuildRewrite builds the replacement,
 * and CanDiscardVariable decides from VarName usage whether the discard rewrite applies.
 */
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;

using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_dtibsq11_gfbuvsft_mtq
{
public partial class AmbClosure : ClosureAtom
	{
		
		/// <summary>
		/// Binds the matched expression to Expr and returns the frame that addBinding produces, so
		/// the caller gets the extended frame as its only answer.
		/// </summary>
		public  Flowable BindExpr2(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(ParserSymbols.Expr, (Flowable) exp));
			return cframe;
		}
		/// <summary>
		/// An empty input stream gives an empty output. Otherwise IsString is evaluated with the
		/// candidate frame in scope. A single FALSE answer drops the frame, and any other single
		/// answer keeps matchresult unchanged. A multi-answer result is handed, with matchresult,
		/// to a continuation through flatmap.
		/// </summary>
		public  Flowable FilterStringScopedName(Flowable matchresult, Environment env, Globals globals)
		{
			
			Flowable result;
			if (matchresult == KStream.theEmptyStream)
			{
				return KStream.theEmptyStream;
			}
			result = null;
			// The stream passed in must hold a PairFrame, because it is cast to one before being
			// adjoined to env.
			result = IsScopedNameString(env.adjoin((Frame) (PairFrame) matchresult), globals);
			if (result == KStream.theEmptyStream)
			{
				result = KStream.theEmptyStream;
			}
			else
			{
				if (result.isSingletonStream())
				{
					if (result == Globals.FALSE)
					{
						result = KStream.theEmptyStream;
					}
					else
					{
						result = matchresult;
					}
				}
				else
				{
					
					result = result.flatmap((InternalFunction) new GenericInternalFunction(this, 53
					, new object[]{matchresult}));
				}
			}
			return result;
		}
		public  Flowable IsScopedNameString(Environment env, Globals globals)
		{
			// The argument list is built by consing ScopedName onto nil, so IsString receives
			// exactly one argument.
			return env.lookupVariable(ParserSymbols.IsString).apply(env.lookupVariable(ParserSymbols.ScopedName).crossCons((Flowable) Compound.nil), (Flowable) null, globals);
		}
		public  Flowable BindScopedName(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(ParserSymbols.ScopedName, (Flowable) exp));
			return cframe;
		}
		/// <summary>
		/// Result starts as nil. ScopedNameSegment comes from Segment with no arguments when the
		/// head of IsScoped is FALSE, and from Segment applied to ScopedName otherwise.
		/// forceAllSolutions evaluates each definition before BuildRewrite reads those variables.
		/// </summary>
		public  Flowable DefineResult(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(ParserSymbols.Result, (Flowable) Compound.nil)).forceAllSolutions();
			((Sexp) env.defineVariable(ParserSymbols.ScopedNameSegment, env.lookupVariable(ParserSymbols.IsScoped).getHead() == Globals.FALSE ? (Flowable) env.lookupVariable(ParserSymbols.Segment).apply((Compound) Compound.nil, (Flowable) null, globals) : (Flowable) env.lookupVariable(ParserSymbols.Segment).apply(env.lookupVariable(ParserSymbols.ScopedName).crossCons((Flowable) Compound.nil), (Flowable) null, globals))).forceAllSolutions();
			return BuildRewrite(env, globals);
		}
		public  Flowable BuildRewrite(Environment env, Globals globals)
		{
			// Stat is matched against the Sch pattern. Only the first solution frame (getHead) is
			// used to extend env.
			Sexp preparedArgs = env.lookupVariable(ParserSymbols.Stat).getHead();
			Flowable psubst = null;
			Frame nil = PairFrame.nil;
			if ((psubst = new MatchSchArgs().apply(new SchMatcherFuncList(new ListMatcher(env), null), preparedArgs, nil, env, globals).flatmap((InternalFunction) new SchMatcherInternalFunction(ParserSymbols.Sch, new SchMatcherFuncList(new ListMatcher(env), null), preparedArgs, env))) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) (PairFrame) psubst.getHead());
				// Builds DiscardVariables over ScopedNameSegment followed by a seq form. That seq
				// holds the S1 elements, an equality between an id form and Expr, and
				// DiscardAssigns of VarName over S2. It then adds DiscardAssigns over a Replace
				// built from the VarName/Expr3 equality, a variable declaration with InitValue and
				// VarType, and Stat. The S3 elements come last.
				return env.lookupVariable(ParserSymbols.DiscardVariables).apply(env.lookupVariable(ParserSymbols.ScopedNameSegment).crossAppend(env.lookupVariable(ParserSymbols.SeqKeyword).apply(env.lookupVariable(ParserSymbols.S1).crossAppend(env.lookupVariable(ParserSymbols.EqualsKeyword).apply(env.lookupVariable(ParserSymbols.IdKeyword).apply(UsingDefaultsTable.UsingsCompoundSlot3 ?? (UsingDefaultsTable.UsingsCompoundSlot3 = new Compound((Sexp)UsingDefaultsTable.UnderscoreSeparator, (Compound) Compound.nil)), (Flowable) null, globals).crossCons(env.lookupVariable(ParserSymbols.Expr).crossCons((Flowable) Compound.nil)), (Flowable) null, globals).crossCons(env.lookupVariable(ParserSymbols.DiscardAssigns).apply(env.lookupVariable(ParserSymbols.VarName).crossCons(env.lookupVariable(ParserSymbols.S2).crossCons((Flowable) Compound.nil)), (Flowable) null, globals).crossAppend(env.lookupVariable(ParserSymbols.DiscardAssigns).apply(env.lookupVariable(ParserSymbols.VarName).crossCons(env.lookupVariable(ParserSymbols.Replace).apply(env.lookupVariable(ParserSymbols.EqualsKeyword).apply(env.lookupVariable(ParserSymbols.IdKeyword).apply(env.lookupVariable(ParserSymbols.VarName).crossCons((Flowable) Compound.nil), (Flowable) null, globals).crossCons(env.lookupVariable(ParserSymbols.Expr3).crossCons((Flowable) Compound.nil)), (Flowable) null, globals).crossCons(env.lookupVariable(ParserSymbols.VariableKeyword).apply(env.lookupVariable(ParserSymbols.VarKeyword).apply(env.lookupVariable(ParserSymbols.VarName).crossCons(env.lookupVariable(ParserSymbols.InitValue).apply(env.lookupVariable(ParserSymbols.Expr3).crossCons((Flowable) Compound.nil), (Flowable) null, globals).crossCons((Flowable) Compound.nil)), (Flowable) null, globals).crossCons(env.lookupVariable(ParserSymbols.VarType).crossCons((Flowable) Compound.nil)), (Flowable) null, globals).crossCons(env.lookupVariable(ParserSymbols.Stat).crossCons((Flowable) Compound.nil))), (Flowable) null, globals).crossCons((Flowable) Compound.nil)), (Flowable) null, globals).crossCons(env.lookupVariable(ParserSymbols.S3).crossAppend((Flowable) Compound.nil))))), (Flowable) null, globals).crossCons((Flowable) Compound.nil)), (Flowable) null, globals);
			}
			psubst = PairFrame.nil;
			env = env.adjoin((Frame) (PairFrame) psubst.getHead());
			// When Stat does not match Sch, the seq is rebuilt in the order S1 elements,
			// Declaration, S2 elements, Stat, S3 elements.
			return env.lookupVariable(ParserSymbols.SeqKeyword).apply(env.lookupVariable(ParserSymbols.S1).crossAppend(env.lookupVariable(ParserSymbols.Declaration).crossCons(env.lookupVariable(ParserSymbols.S2).crossAppend(env.lookupVariable(ParserSymbols.Stat).crossCons(env.lookupVariable(ParserSymbols.S3).crossAppend((Flowable) Compound.nil))))), (Flowable) null, globals);
		}
		public  Flowable MatchArguments(Compound exp, Environment env, Globals globals)
		{
			
			Frame cframe = PairFrame.nil;
			return MatchOptionalHead(exp, cframe, env, globals);
		}
		/// <summary>
		/// An empty list goes straight to the path without a head, tagged IsScoped FALSE. Otherwise
		/// the first element is tried as an alternate. If it matches, those continuation results
		/// are interleaved with the path without a head, so both readings are produced. For
		/// example, with (x) the path without a head becomes (FALSE x), and x is matched as a
		/// statement.
		/// </summary>
		public  Flowable MatchOptionalHead(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			
			Flowable original;
			if (Compound.nil == exp)
			{
				return BindScopedAndMatch(new Compound(Globals.FALSE, exp), cframe, env, globals);
			}
			else
			{
				original = MatchAlternate(exp.car, cframe, env, globals);
				if (original != KStream.theEmptyStream)
				{
					return (
					original.flatmap((InternalFunction) new GenericInternalFunction(this, 51
					, new object[]{exp, env, globals}))).interleave((Forzable) BindScopedAndMatch(new Compound(Globals.FALSE, exp), cframe, env, globals));
				}
				else
				{
					return BindScopedAndMatch(new Compound(Globals.FALSE, exp), cframe, env, globals);
				}
			}
		}
		public  Flowable MatchAlternate(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return ResolveAlternateMatch(BindAlternateInput(exp, cframe, env, globals), env, globals);
		}
		/// <summary>
		/// Needs a list of exactly two items: the first is bound to IsScoped and the second is
		/// matched as a statement. For example, (FALSE a b) leaves (a b), whose cdr is not nil, so
		/// it yields the empty stream.
		/// </summary>
		public  Flowable BindScopedAndMatch(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(ParserSymbols.IsScoped, (Flowable) exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				return (
				MatchStatement(exp.car, cframe, env, globals).flatmap((InternalFunction) new GenericInternalFunction(this, 50
				, new object[]{env, globals})));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Returns TRUE only when all of these hold: VarName differs from UnderscoreSeparator,
		/// VarName is not used in S2, and VarName is not used in Stat. In addition, either Stat is
		/// an assignment or VarName is not used in S3. Any failed check returns FALSE.
		/// </summary>
		public  Flowable CanDiscardVariable(Environment env, Globals globals)
		{
			Flowable operatorExpr ;
			// A non-FALSE IsEqual means the name equals the separator, which turns into FALSE
			// here.
			if (env.lookupVariable(ParserSymbols.IsEqual).apply(env.lookupVariable(ParserSymbols.VarName).crossCons(UsingDefaultsTable.UnderscoreSeparator.crossCons((Flowable) Compound.nil)), (Flowable) null, globals).getHead() != Globals.FALSE)
			{
				operatorExpr = Globals.FALSE;
			}
			else
			{
				operatorExpr = Globals.TRUE;
			}
			Flowable result;
			if (operatorExpr.getHead() != Globals.FALSE)
			{
				Flowable operatorExpr1;
				if (env.lookupVariable(ParserSymbols.VarUsedInCode).apply(env.lookupVariable(ParserSymbols.VarName).crossCons(env.lookupVariable(ParserSymbols.S2).crossCons((Flowable) Compound.nil)), (Flowable) null, globals).getHead() != Globals.FALSE)
				{
					operatorExpr = Globals.FALSE;
					operatorExpr1 = operatorExpr;
				}
				else
				{
					operatorExpr1 = Globals.TRUE;
				}
				if (operatorExpr1.getHead() != Globals.FALSE)
				{
					Flowable operatorExpr2;
					if (env.lookupVariable(ParserSymbols.VarUsedInCode).apply(env.lookupVariable(ParserSymbols.VarName).crossCons(env.lookupVariable(ParserSymbols.Stat).crossCons((Flowable) Compound.nil)), (Flowable) null, globals).getHead() != Globals.FALSE)
					{
						operatorExpr = Globals.FALSE;
						operatorExpr2 = operatorExpr;
					}
					else
					{
						operatorExpr2 = Globals.TRUE;
					}
					if (operatorExpr2.getHead() != Globals.FALSE)
					{
						// When Stat is an assignment, the result is TRUE without checking S3.
						if (IsAssignmentStat(env, globals).getHead() != Globals.FALSE)
						{
							result = Globals.TRUE;
						}
						else
						{
							if (env.lookupVariable(ParserSymbols.VarUsedInCode).apply(env.lookupVariable(ParserSymbols.VarName).crossCons(env.lookupVariable(ParserSymbols.S3).crossCons((Flowable) Compound.nil)), (Flowable) null, globals).getHead() != Globals.FALSE)
							{
								operatorExpr = Globals.FALSE;
								result = operatorExpr;
							}
							else
							{
								result = Globals.TRUE;
							}
						}
					}
					else
					{
						result = Globals.FALSE;
					}
				}
				else
				{
					result = Globals.FALSE;
				}
			}
			else
			{
				result = Globals.FALSE;
			}
			return result;
		}
		public  Flowable MatchStatement(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchSequence2(exp, cframe, env, globals);
		}
		public  Flowable IsAssignmentStat(Environment env, Globals globals)
		{
			
			// Returns TRUE as soon as MatchAssignment gives a non-empty result. That happens
			// whenever Stat is an EqualsKeyword form, because the argument step returns a frame
			// rather than a stream that can be empty.
			Sexp preparedArgs = env.lookupVariable(ParserSymbols.Stat).getHead();
			Flowable psubst = null;
			Frame nil = PairFrame.nil;
			if ((psubst = MatchAssignment(preparedArgs, nil, env, globals)) != KStream.theEmptyStream)
			{
				return Globals.TRUE;
			}
			psubst = PairFrame.nil;
			return Globals.FALSE;
		}
		public  Flowable MatchAssignment(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// A non-null result is treated as a compound whose cdr holds the operator's arguments.
			Sexp preparedArgs = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) ParserSymbols.EqualsKeyword);
			if (preparedArgs != null)
			{
				return MatchAssignmentArguments(((Compound) preparedArgs).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public  Flowable MatchAssignmentArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindRest2(exp, exp, cframe, env, globals);
		}
		public  Flowable BindRest2(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// Rest is bound to a segment running from exp to nil, which covers every remaining
			// argument.
			return cframe = cframe.addBinding(new Binding(ParserSymbols.Rest, (Flowable) new SegmentAtom(exp, Compound.nil)));
		}
		public  Flowable MatchSequence2(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Only forms headed by SeqKeyword go on to segment matching.
			Sexp preparedArgs = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) ParserSymbols.SeqKeyword);
			if (preparedArgs != null)
			{
				return MatchSequenceArguments2(((Compound) preparedArgs).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public  Flowable MatchSequenceArguments2(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchSequenceSegment(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// S1 is a segment from iseg up to exp. Each pass tries the element at the current split,
		/// then moves exp forward and extends S1 by one element. For example, with (a b c), S1 is
		/// () while a is tried, then (a) while b is tried, and so on. The first success is
		/// interleaved with a promise that resumes later splits.
		/// </summary>
		public  Flowable MatchSequenceSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			
			Frame oldcframe = cframe;
			Flowable result = null;
			// setEnd changes this same segment object, which the frame already holds, so S1 tracks
			// the current split. The promise gets oldcframe so that the resumed search binds a
			// fresh S1.
			SegmentAtom seg = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(ParserSymbols.S1, (Flowable) seg));
			while (exp != Compound.nil)
			{
				if ((result = MatchSegmentHead(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					return (
					result.interleave((Forzable) new GenericPromise(this, 48
					, new object[]{exp, iseg, oldcframe, env, globals})));
				}
				exp = exp.cdr;
				seg.setEnd(exp);
			}
			// After the loop exp is nil, so this call returns the empty stream.
			return MatchSegmentHead(exp, cframe, env, globals);
		}
		public  Flowable MatchSegmentHead(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// The element at the split is matched by MatchChoice. Its continuation receives
			// exp.cdr as the remaining elements.
			if (exp != Compound.nil)
			{
				return (
				MatchChoice(exp.car, cframe, env, globals).flatmap((InternalFunction) new GenericInternalFunction(this, 47
				, new object[]{exp.cdr, env, globals})));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public  Flowable MatchRepeatedArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// exp is passed both as the start of the segment and as the list still to match.
			return MatchRepeated(exp, exp, cframe, env, globals);
		}
	}
}
