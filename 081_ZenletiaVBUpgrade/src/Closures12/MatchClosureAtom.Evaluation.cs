/*
 * Matches s-expressions against fixed patterns and returns the result as a stream of binding
 * frames. An empty stream means no match, and a Frame returned directly stands for one successful
 * binding. Each match method takes the frame built so far and either extends it with bindings such
 * as P1, P2 or CompType, or fails. Alternatives are joined with interleave against a lazy
 * GenericPromise. The remaining list, the environment and globals travel into numbered
 * GenericInternalFunction or GenericPromise continuations on this object.
 */
namespace Zenletia.VBUpgrade.Closures12
{
	using System;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.utils;
	public partial class MatchClosureAtom: ClosureAtom
	{
		/// <summary>
		/// Filters a single match result: the frame is kept only if the procedure applied by
		/// ApplyMatchProcedure does not answer FALSE.
		/// </summary>
		public Flowable ResumeMatch(Flowable matchresult, Environment env, Globals globals)
		{
			// A failed match stays failed, so the procedure is never applied.
			if (matchresult == KStream.theEmptyStream)
			{
				return KStream.theEmptyStream;
			}
			Flowable result;
			// The frame's bindings are adjoined to env, so the lookup of CompType in
			// ApplyMatchProcedure sees the value bound by BindTypedExpression.
			if ((result = ApplyMatchProcedure(env.adjoin((Frame) matchresult), globals)) == KStream.theEmptyStream)
			{
				result = KStream.theEmptyStream;
			}
			else if (!result.isSingletonStream())
			{
				// With several answers, each answer goes through continuation 14, which captures
				// the original frame.
				result = (Flowable) result.flatmap(new GenericInternalFunction(this, 14, new object[]{
					matchresult
				}));
			}
			else
			{
				// A single answer equal to Globals.FALSE rejects the frame. Any other single
				// answer lets the frame through unchanged.
				if (result == Globals.FALSE)
				{
					result = KStream.theEmptyStream;
				}
				else
				{
					result = matchresult;
				}
			}
			return result;
		}

		public Flowable ApplyMatchProcedure(Environment env, Globals globals)
		{
			// Builds the two-element argument list (value of CompType, VbTextCompareName) by
			// crossCons onto nil. It then applies the procedure bound to IsRefToQuery to that
			// list, passing null as the second apply argument.
			return env.lookupVariable(SymbolCatalog.IsRefToQuery).apply(env.lookupVariable(SymbolCatalog.CompType).crossCons(((Sexp) VbFunctionMap.VbTextCompareName).crossCons((Flowable) Compound.nil)), null, globals);
		}

		public Flowable BindTypedExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Succeeds only when AMHelper.isType reports exp as a Vb6Ref. In that case exp itself
			// is bound as CompType on a new frame.
			if (AMHelper.isType(SymbolCatalog.Vb6Ref, exp, env, globals))
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.CompType, (Flowable) exp));
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}

		public Flowable EvaluateInterleaved(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			var cframeT22 = cframe;
			Flowable alt = null;
			alt = ParseAlternateBindingForm(exp, cframe, env, globals);
			// ParseAlternateBindingForm runs now. Promise 13 holds the same exp and starting
			// frame, so its alternative is evaluated only when the interleaved stream reaches it.
			return alt.interleave(new GenericPromise(this, 13, new object[]{
				exp, cframeT22, env, globals
			}));
		}

		public Flowable EvaluateFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return EvaluateFunctorArgs(exp, cframe, env, globals);
		}

		public Flowable EvaluateFunctorArgs(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Accepts only an expression whose functor is CallType and hands on the elements after
			// its head.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.CallType)) != null)
			{
				return EvaluateSequence(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable EvaluateSequence(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// The first argument is skipped unexamined. An empty argument list fails here.
			if (exp != Compound.nil)
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			if (exp != Compound.nil)
			{
				// With at least two arguments, the second must parse as a binding form. Each frame
				// it yields is passed with the remaining arguments to continuation 12. Exactly one
				// argument fails.
				return ParseBindingForm(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 12, new object[]{
					exp.cdr, env, globals
				}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable ScanClauses(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return ScanClauseList(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Walks the list, threading the frame from one element to the next. iseg is not read here
		/// and is only forwarded to continuation 11.
		/// </summary>
		public Flowable ScanClauseList(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Flowable ret = null;
			// The next element is matched against the head of the previous result. That head is
			// the frame itself whenever IdentityFrame returned it.
			for (var frame = cframe; exp != Compound.nil; frame = (Frame) ret.getHead())
			{
				if ((ret = IdentityFrame(exp.car, frame, env, globals)) != KStream.theEmptyStream)
				{
					exp = exp.cdr;
					if (ret.isSingletonStream())
					{
						continue;
					}
					// Several frames from one element split the work: the rest of the list is
					// matched once per frame by continuation 11.
					return ret.flatmap(new GenericInternalFunction(this, 11, new object[]{
						exp, iseg, env, globals
					}));
				}
				else
				{
					// An element that fails ends the scan. Because exp is not nil here,
					// RequireEndOfList fails as well.
					return RequireEndOfList(exp, cframe, env, globals);
				}
			}
			return RequireEndOfList(exp, cframe, env, globals);
		}

		public Flowable IdentityFrame(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}

		public Flowable RequireEndOfList(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Succeeds with the given frame only when the list is exhausted. For example, (a)
			// fails, while nil returns cframe.
			if (exp == Compound.nil)
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable ParseBindingForm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ParamListType)) != null)
			{
				return BindPairVariables(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Binds the first element to P1 and the second to P2. A list with fewer than two elements
		/// fails. For example, (x y z) gives P1=x, P2=y and leaves (z) for MatchRemainingClauses.
		/// </summary>
		public Flowable BindPairVariables(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.P1, (Flowable) exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.P2, (Flowable) exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return MatchRemainingClauses(exp, cframe, env, globals);
		}

		public Flowable MatchRemainingClauses(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable alt;
			if (Compound.nil == exp)
			{
				return EndOfClauses(exp, cframe, env, globals);
			}
			else
			{
				// The head element is tried first. Its frames go to continuation 10 together with
				// the list that still includes that head.
				alt = MatchClause(exp.car, cframe, env, globals);
				if (alt != KStream.theEmptyStream)
				{
					// Because exp is not nil on this path, EndOfClauses returns the empty stream,
					// so every result comes from the flatmap.
					return ((Flowable) alt.flatmap(new GenericInternalFunction(this, 10, new object[]{
						exp, env, globals
					}))).interleave((Forzable) EndOfClauses(exp, cframe, env, globals));
				}
				else
				{
					return EndOfClauses(exp, cframe, env, globals);
				}
			}
		}

		public Flowable MatchClause(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return EvaluateClauseAlternatives(exp, cframe, env, globals);
		}

		public Flowable EndOfClauses(Compound exp, Frame cframe, Environment env, Globals globals)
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

		public Flowable EvaluateClauseAlternatives(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			var cframeT21 = cframe;
			Flowable alt = null;
			// The constant test is offered first. Promise 9 supplies the other alternative lazily
			// for the same exp and frame.
			alt = RequireEqualConstant(exp, cframe, env, globals);
			return alt.interleave(new GenericPromise(this, 9, new object[]{
				exp, cframeT21, env, globals
			}));
		}

		public Flowable MatchThenAdjoin(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// The type guard runs first. ExpandMatchResult then receives either the new frame or
			// the empty stream and returns the empty stream at once on failure.
			return ExpandMatchResult(BindIfTyped(exp, cframe, env, globals), env, globals);
		}

		public Flowable DispatchSpecialForm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return ParseSpecialForm(exp, cframe, env, globals);
		}

		public Flowable RequireEqualConstant(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Compares by equalp with FileAttributeNormalValue and adds no binding. It returns the
			// frame unchanged on equality and fails otherwise.
			if (! (exp.equalp(VbFunctionMap.FileAttributeNormalValue))
			)
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}

		public Flowable ExpandMatchResult(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
			{
				return KStream.theEmptyStream;
			}
			Flowable result;
			// Mirrors ResumeMatch. It uses ApplyExpansionProcedure and continuation 7 for results
			// with several answers.
			if ((result = ApplyExpansionProcedure(env.adjoin((Frame) matchresult), globals)) == KStream.theEmptyStream)
			{
				result = KStream.theEmptyStream;
			}
			else if (!result.isSingletonStream())
			{
				result = (Flowable) result.flatmap(new GenericInternalFunction(this, 7, new object[]{
					matchresult
				}));
			}
			else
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
			return result;
		}

		public Flowable ApplyExpansionProcedure(Environment env, Globals globals)
		{
			// Same call shape as ApplyMatchProcedure, but the second argument is
			// VbBinaryCompareName instead of VbTextCompareName.
			return env.lookupVariable(SymbolCatalog.IsRefToQuery).apply(env.lookupVariable(SymbolCatalog.CompType).crossCons(((Sexp) VbFunctionMap.VbBinaryCompareName).crossCons((Flowable) Compound.nil)), null, globals);
		}

		public Flowable BindIfTyped(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Same guard as BindTypedExpression: only a Vb6Ref-typed exp gets bound as CompType.
			if (AMHelper.isType(SymbolCatalog.Vb6Ref, exp, env, globals))
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.CompType, (Flowable) exp));
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}

		public Flowable ParseSpecialForm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Matches only a DefaultValue form with no arguments. For example, a bare
			// (DefaultValue) succeeds, but any trailing element makes RequireEndOfForm fail.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.DefaultValue)) != null)
			{
				return RequireEndOfForm(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable RequireEndOfForm(Compound exp, Frame cframe, Environment env, Globals globals)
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

		public Flowable ParseAlternateBindingForm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ParamListType)) != null)
			{
				return BindAlternatePair(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Follows the same P1/P2 binding rule as BindPairVariables, but hands the rest to the
		/// alternate chain, which uses continuations 6 and 5.
		/// </summary>
		public Flowable BindAlternatePair(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.P1, (Flowable) exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.P2, (Flowable) exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return MatchRemainingAlternates(exp, cframe, env, globals);
		}

		public Flowable MatchRemainingAlternates(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable alt;
			if (Compound.nil == exp)
			{
				return EndOfAlternates(exp, cframe, env, globals);
			}
			else
			{
				alt = MatchAlternate(exp.car, cframe, env, globals);
				if (alt != KStream.theEmptyStream)
				{
					// Here too exp is non-nil, so the interleaved EndOfAlternates contributes no
					// frames.
					return ((Flowable) alt.flatmap(new GenericInternalFunction(this, 6, new object[]{
						exp, env, globals
					}))).interleave((Forzable) EndOfAlternates(exp, cframe, env, globals));
				}
				else
				{
					return EndOfAlternates(exp, cframe, env, globals);
				}
			}
		}

		public Flowable MatchAlternate(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return EvaluateAlternateStream(exp, cframe, env, globals);
		}

		public Flowable EndOfAlternates(Compound exp, Frame cframe, Environment env, Globals globals)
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

		public Flowable EvaluateAlternateStream(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			var cframeT20 = cframe;
			Flowable alt = null;
			// Tries the literal test first and defers the other alternative to promise 5 with the
			// same starting frame.
			alt = RequireEqualLiteral(exp, cframe, env, globals);
			return alt.interleave(new GenericPromise(this, 5, new object[]{
				exp, cframeT20, env, globals
			}));
		}

		public Flowable ExpandAlternateMatch(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Whatever BindTypedValue returns, whether a frame or the empty stream, is passed
			// straight on as the input to EvaluateConjunct.
			return EvaluateConjunct(BindTypedValue(exp, cframe, env, globals), env, globals);
		}

		public Flowable DispatchAlternate(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchArguments(exp, cframe, env, globals);
		}

		public Flowable RequireEqualLiteral(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Same test as RequireEqualConstant: equalp against FileAttributeNormalValue, with no
			// new bindings.
			if (! (exp.equalp(VbFunctionMap.FileAttributeNormalValue))
			)
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
	}
}
