/*
 * Evaluates list-shaped forms against a frame of bindings and produces a stream of result frames.
 * A returned Frame stands for a single match, and KStream.theEmptyStream stands for failure;
 * callers detect it by reference comparison. Entry methods check a form's functor with
 * WfeHelper.wfeFunctorCheckExpression and pass its argument list to an Args method, which tests
 * literal members from VisualBasicAliasTable or binds P1 and P2 into the frame. Sequence methods
 * walk a Compound list and pass each element's results on with flatmap into a
 * GenericInternalFunction that carries the remaining list. They interleave alternative branches so
 * both contribute results. The pair pattern binds P2 before EvaluateMatchResult adjoins the frame
 * to the environment, because the type test reads P2 and SymbolTable back from that environment.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.Closures11 {
#pragma warning disable 1591
	public partial class ClosureFormEvaluator : ClosureAtom
	{
		/// <summary>
		/// Succeeds only for a form whose functor is IdType; the argument list after the functor
		/// then decides the result.
		/// </summary>
		public Flowable ApplyUnaryFilter(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, KeywordSymbols.IdType)) != null) 
				return ApplyUnaryFilterArgs(((Compound)exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}

		public Flowable ApplyUnaryFilterArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
			// The negated disjunction accepts exactly one argument equal to
			// VbTextCompareMemberName. For (X) it returns the frame unchanged, while an empty
			// list, (X Y) or any other single atom gives the empty stream.
			if (! (exp == Compound.nil || exp.cdr!=Compound.nil || !exp.car.equalp(VisualBasicAliasTable.VbTextCompareMemberName))) {
				return cframe;
			}
			else {
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Applies the same functor check and argument test as ApplyUnaryFilter, so both give the
		/// same result for any form.
		/// </summary>
		public Flowable ApplyUnaryFilterAlt(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, KeywordSymbols.IdType)) != null) 
				return ApplyUnaryFilterAltArgs(((Compound)exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}

		public Flowable ApplyUnaryFilterAltArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (! (exp == Compound.nil || exp.cdr!=Compound.nil || !exp.car.equalp(VisualBasicAliasTable.VbTextCompareMemberName))) {
				return cframe;
			}
			else {
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Accepts a ParamListType form whose argument list has at least three elements, the first
		/// being OneValue.
		/// </summary>
		public Flowable ApplyPairPattern(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, KeywordSymbols.ParamListType)) != null) 
				return ApplyPairPatternArgs(((Compound)exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}

		public Flowable ApplyPairPatternArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
			// Checks consume the list front to back: first OneValue, then the element bound to P1,
			// then the element bound to P2 and type-tested; anything after the third goes to the
			// continuation. For (OneValue a b c), P1 is a, P2 is b and (c) goes to flatmap.
			bool a = (exp == Compound.nil || !exp.car.equalp(VisualBasicAliasTable.OneValue));
			if (!a) exp = exp.cdr;
			else return KStream.theEmptyStream;
			a = (exp == Compound.nil);
			if (!a) { cframe = cframe.addBinding(new Binding(KeywordSymbols.P1, ((Flowable)exp.car))); exp = exp.cdr; }
			else return KStream.theEmptyStream;
			a = (exp == Compound.nil);
			// EvaluateMatchResult returns the empty stream when the type test fails, so flatmap
			// then yields nothing for this form.
			if (!a) return EvaluateMatchResult(BindFrameVariable(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 41, exp.cdr, env, globals) );
			else return KStream.theEmptyStream;
		}

		public Flowable EvaluateCompoundForms(Compound exp, Frame cframe, Environment env, Globals globals) {
			return EvaluateCompoundSequence(exp, cframe, env, globals);
		}

		/// <summary>
		/// Produces two interleaved alternatives. One holds the results where the first element
		/// passes EvaluateSexpForms, continued over the list by flatmap. The other holds the
		/// results of running the whole list through EvaluateCompoundLoop. An empty list or a
		/// failing first element leaves only the second alternative.
		/// </summary>
		public Flowable EvaluateCompoundSequence(Compound exp, Frame cframe, Environment env, Globals globals) {
			Flowable a;
			bool b = !(Compound.nil==exp);
			if (!b) return EvaluateCompoundFromStart(exp, cframe, env, globals);
			a = EvaluateSexpForms(exp.car, cframe, env, globals);
			b = (a !=KStream.theEmptyStream);
			if (!b) return EvaluateCompoundFromStart(exp, cframe, env, globals);
			else return a.flatmap(new GenericInternalFunction(this, 40, exp, env, globals) ).interleave(EvaluateCompoundFromStart(exp, cframe, env, globals));
		}

		public Flowable EvaluateSexpForms(Sexp exp, Frame cframe, Environment env, Globals globals) {
			return InterleaveWithPromise2(exp, cframe, env, globals);
		}

		public Flowable EvaluateCompoundFromStart(Compound exp, Frame cframe, Environment env, Globals globals) {
			return EvaluateCompoundLoop(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Threads the frame through each element in turn, held in a one-slot array that the loop
		/// overwrites. A singleton result is unwrapped and the loop continues. A result with
		/// several frames stops the loop and hands the rest of the list, plus the list start iseg,
		/// to flatmap.
		/// </summary>
		public Flowable EvaluateCompoundLoop(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			Flowable a = null; Frame[] b = new Frame[] {cframe};
			while(exp!=Compound.nil) 
			{ 
				a = EvaluateSexpHead(exp.car, b[0], env, globals);
				bool c = (a!=KStream.theEmptyStream);
				// Here exp is not nil, so ReturnFrameIfEmpty2 yields the empty stream and one
				// failing element fails the whole list.
				if (!c) return ReturnFrameIfEmpty2(exp, cframe, env, globals);
				exp = exp.cdr;
				c = !(a.isSingletonStream());
				if (!c) b[0] = ((Frame)a.getHead());
				else return a.flatmap(new GenericInternalFunction(this, 39, exp, iseg, env, globals) );
			}
			// Reached only with exp at nil, so this returns the frame passed in; an empty list
			// therefore succeeds with the starting frame.
			return ReturnFrameIfEmpty2(exp, cframe, env, globals);
		}

		public Flowable EvaluateSexpHead(Sexp exp, Frame cframe, Environment env, Globals globals) {
			return ApplyEmptyCheck(exp, cframe, env, globals);
		}

		public Flowable ReturnFrameIfEmpty2(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp == Compound.nil) {
				return cframe;
			}
			else {
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Matches a DefaultValueType form with no arguments; any argument makes
		/// ReturnFrameIfNilArgs return the empty stream.
		/// </summary>
		public Flowable ApplyEmptyCheck(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, KeywordSymbols.DefaultValueType)) != null) 
				return ReturnFrameIfNilArgs(((Compound)exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}

		public Flowable ReturnFrameIfNilArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp == Compound.nil) {
				return cframe;
			}
			else {
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// The ZeroValue check runs at once, while the GenericPromise holding exp and the frame is
		/// evaluated lazily through interleave, so its results merge in after the eager check has
		/// produced its own.
		/// </summary>
		public Flowable InterleaveWithPromise2(Sexp exp, Frame cframe, Environment env, Globals globals) {
			Frame[] a = new Frame[] {cframe}; Flowable[] b = new Flowable[] {null};
			b[0] = CheckSexpIsKeywordY(exp, cframe, env, globals);
			return b[0].interleave(new GenericPromise(this, 38, exp, a[0], env, globals));
		}

		public Flowable EvaluateSexpAlias(Sexp exp, Frame cframe, Environment env, Globals globals) {
			return ApplyAssertionFilter(exp, cframe, env, globals);
		}

		public Flowable EvaluateSexpRoute(Sexp exp, Frame cframe, Environment env, Globals globals) {
			return ApplyNegationFilter(exp, cframe, env, globals);
		}

		/// <summary>
		/// Literal match on the whole expression: OneValue yields the frame and anything else the
		/// empty stream.
		/// </summary>
		public Flowable CheckSexpIsKeywordX(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if (! exp.equalp(VisualBasicAliasTable.OneValue)) {
				return KStream.theEmptyStream;
			}
			return cframe;
		}

		/// <summary>
		/// Same literal match as CheckSexpIsKeywordX, but against ZeroValue.
		/// </summary>
		public Flowable CheckSexpIsKeywordY(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if (! exp.equalp(VisualBasicAliasTable.ZeroValue)) {
				return KStream.theEmptyStream;
			}
			return cframe;
		}

		public Flowable ApplyAssertionFilter(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, KeywordSymbols.IdType)) != null) 
				return ApplyAssertionFilterArgs(((Compound)exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Same one-argument test as ApplyUnaryFilterArgs, but against VbBinaryCompareMemberName:
		/// only (VbBinaryCompareMemberName) passes the frame through.
		/// </summary>
		public Flowable ApplyAssertionFilterArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (! (exp == Compound.nil || exp.cdr!=Compound.nil || !exp.car.equalp(VisualBasicAliasTable.VbBinaryCompareMemberName))) {
				return cframe;
			}
			else {
				return KStream.theEmptyStream;
			}
		}

		public Flowable ApplyNegationFilter(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, KeywordSymbols.IdType)) != null) 
				return ApplyNegationFilterArgs(((Compound)exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Same one-argument test as ApplyUnaryFilterArgs, again against VbTextCompareMemberName.
		/// </summary>
		public Flowable ApplyNegationFilterArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (! (exp == Compound.nil || exp.cdr!=Compound.nil || !exp.car.equalp(VisualBasicAliasTable.VbTextCompareMemberName))) {
				return cframe;
			}
			else {
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Maps the query outcome back onto the frame. An empty input or an empty query gives the
		/// empty stream, and so does a single Globals.FALSE. Any other single result returns
		/// matchresult itself, and several results are each passed with matchresult to the flatmap
		/// continuation. The cast to Frame relies on a non-empty matchresult being a Frame.
		/// </summary>
		public Flowable EvaluateMatchResult(Flowable matchresult, Environment env, Globals globals) {
			Flowable a;
			bool b = (matchresult!=KStream.theEmptyStream);
			if (!b) return KStream.theEmptyStream;
			// The frame is adjoined so the query can read P2 through env.lookupVariable.
			a = ExecuteEnvironmentQuery(env.adjoin(((Frame)matchresult)), globals);
			b = (a!=KStream.theEmptyStream);
			if (!b) a = KStream.theEmptyStream;
			else { b = !(a.isSingletonStream());
			if (!b) { b = (a==Globals.FALSE);
			if (!b) a = matchresult;
			else a = KStream.theEmptyStream; }
			else a = a.flatmap(new GenericInternalFunction(this, 35, matchresult) ); }
			return a;
		}

		public Flowable ExecuteEnvironmentQuery(Environment env, Globals globals) {
			return TestRuleApplicability(env, globals);
		}

		/// <summary>
		/// Binds exp to P2 and returns the frame from addBinding, which EvaluateMatchResult later
		/// adjoins to the environment.
		/// </summary>
		public Flowable BindFrameVariable(Sexp exp, Frame cframe, Environment env, Globals globals) {
			cframe = cframe.addBinding(new Binding(KeywordSymbols.P2, ((Flowable)exp)));
			return cframe;
		}

		public Flowable TestRuleApplicability(Environment env, Globals globals) {
			// Obtains a function via the_sexecuting with GetType and the value bound to
			// SymbolTable. It applies that function to a one-element list holding the P2 value and
			// keeps the first result. SymbolTable and P2 must both be bound in env.
			Sexp a = MUtils.the_sexecuting(KeywordSymbols.GetType, ((Flowable)env.lookupVariable(KeywordSymbols.SymbolTable))).apply(((Flowable)env.lookupVariable(KeywordSymbols.P2)).crossCons(Compound.nil), null, globals).getHead();
			Flowable b = null;
			// The type test starts from an empty PairFrame, so only its success matters; the
			// outcome becomes Globals.TRUE or Globals.FALSE for EvaluateMatchResult.
			if ((b = MatchTypedExpression(a, PairFrame.nil, env, globals))!=KStream.theEmptyStream) return Globals.TRUE;
			else return Globals.FALSE;
		}

		/// <summary>
		/// Passes the frame through only when AMHelper.isType reports expr as VbToCharType.
		/// </summary>
		public Flowable MatchTypedExpression(Sexp expr, Frame cframe, Environment env, Globals globals) {
			if (!AMHelper.isType(KeywordSymbols.VbToCharType, expr, env, globals)) {
				return KStream.theEmptyStream;
			}
			return cframe;
		}

		public Flowable ApplyUniqueFilter(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, KeywordSymbols.ParamListType)) != null) 
				return ApplyUniqueFilterArgs(((Compound)exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Same three-step consumption as ApplyPairPatternArgs, except the third element goes to
		/// EvaluateUniqueItem instead of the P2 binding and type test.
		/// </summary>
		public Flowable ApplyUniqueFilterArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
			bool a = (exp == Compound.nil || !exp.car.equalp(VisualBasicAliasTable.OneValue));
			if (!a) exp = exp.cdr;
			else return KStream.theEmptyStream;
			a = (exp == Compound.nil);
			if (!a) { cframe = cframe.addBinding(new Binding(KeywordSymbols.P1, ((Flowable)exp.car))); exp = exp.cdr; }
			else return KStream.theEmptyStream;
			a = (exp == Compound.nil);
			if (!a) return EvaluateUniqueItem(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 34, exp.cdr, env, globals) );
			else return KStream.theEmptyStream;
		}

		public Flowable EvaluateConjunction(Compound exp, Frame cframe, Environment env, Globals globals) {
			return EvaluateConjunctionSequence(exp, cframe, env, globals);
		}

		/// <summary>
		/// Same two-alternative shape as EvaluateCompoundSequence, with EvaluateSexpConjunction
		/// testing the first element and EvaluateConjunctionFromStart covering the whole list.
		/// </summary>
		public Flowable EvaluateConjunctionSequence(Compound exp, Frame cframe, Environment env, Globals globals) {
			Flowable a;
			bool b = !(Compound.nil==exp);
			if (!b) return EvaluateConjunctionFromStart(exp, cframe, env, globals);
			a = EvaluateSexpConjunction(exp.car, cframe, env, globals);
			b = (a !=KStream.theEmptyStream);
			if (!b) return EvaluateConjunctionFromStart(exp, cframe, env, globals);
			else return a.flatmap(new GenericInternalFunction(this, 33, exp, env, globals) ).interleave(EvaluateConjunctionFromStart(exp, cframe, env, globals));
		}

		public Flowable EvaluateSexpConjunction(Sexp exp, Frame cframe, Environment env, Globals globals) {
			return EvaluateConjunctionItem(exp, cframe, env, globals);
		}
	}
#pragma warning restore 1591
}
