/*
 * Matches list-shaped expressions against a fixed structure by passing a Frame of bindings through
 * a chain of matcher methods. Every result is a Flowable, and failure is the shared
 * KStream.theEmptyStream instance, checked by reference. List-walking matchers handle the first
 * element directly. The remaining elements go, with env and globals, to a GenericInternalFunction
 * bound to this instance, which is flatmapped over the frames produced so far. Binding steps add
 * one symbol to the frame, and each Continue method then evaluates a test in env adjoined with
 * that frame, so the test reads the value just bound.
 */
namespace Zenletia.VBUpgrade.Closures12
{
	using System;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.utils;

	public partial class MatchClosureAtom : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Matches the first element with MatchFunctorHead. For the frames that result, the
		/// remaining elements are handed on through the flatmapped function. An empty list yields
		/// the empty stream, so at least one element is required.
		/// </summary>
		public Flowable MatchSequenceTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil))
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable newframe = MatchFunctorHead(exp.car, cframe, env, globals); // LET!
				// The rest of the list travels in the function's argument array together with env
				// and globals, not in the frame.
				return newframe.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 37, new Object[] {exp.cdr, env, globals}));
			} // FIN IF
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			} // FIN IF
		} // FIN DEL LAMADA

		/// <summary>
		/// Walks the list like MatchSequenceTail, but the head step binds the element to Enum2 and
		/// keeps the frame only if ContinueWithMatch's test accepts it. Example: for (x y), Enum2
		/// is bound to x, the test runs, and (y) is carried onward in the flatmapped function.
		/// </summary>
		public Flowable MatchSequenceStep(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil))
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable newresume = ContinueWithMatch(BindHeadBinding(exp.car, cframe, env, globals), env, globals); // LET!
				return newresume.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 36, new Object[] {exp.cdr, env, globals}));
			} // FIN IF
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			} // FIN IF
		} // FIN DEL LAMADA

		/// <summary>
		/// Delegates to MatchInterleaved unchanged.
		/// </summary>
		public Flowable MatchAlternation(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchInterleaved(exp, cframe, env, globals);
		} // FIN DEL LAMADA

		/// <summary>
		/// Interleaves the frames of two choices: one binds the head under LocaleId and sets
		/// LocaleIdQuery to TRUE, the other leaves cframe as it is and sets LocaleIdQuery to FALSE.
		/// </summary>
		public Flowable MatchInterleaved(Compound exp, Frame cframe, Environment env, Globals globals)
		{
//{INIT VARIABLES

Flowable matchresult;
//}
			if (Compound.nil == exp)
			{
				// An empty list builds the one-element list (FALSE), which MatchSingleElement
				// accepts, so nil yields cframe plus LocaleIdQuery bound to FALSE.
				return MatchSingleElement(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE, exp), cframe, env, globals);
			} // FIN IF
			matchresult = BindRestBinding(exp.car, cframe, env, globals);
			// A reference comparison against the shared empty stream decides whether the binding
			// step produced a frame. The cast to Frame below relies on a non-empty result being a
			// Frame.
			if (matchresult != KStream.theEmptyStream)
			{
				// Each branch puts a flag in front of a list and passes it to MatchSingleElement,
				// which accepts only one-element lists. Example for (x): binding LocaleId to x and
				// then matching (TRUE) succeeds, while (FALSE x) has a non-nil cdr and yields the
				// empty stream, so only the first branch contributes.
				return MatchSingleElement(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Zenletia.Kablok.Runtime.evaluator.Globals.TRUE, exp.cdr), (Frame) matchresult, env, globals).interleave((Forzable) MatchSingleElement(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE, exp), cframe, env, globals));
			} // FIN IF
			else
			{
				// Here exp is non-empty, so (FALSE . exp) has at least two elements and
				// MatchSingleElement returns the empty stream.
				return MatchSingleElement(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE, exp), cframe, env, globals);
			} // FIN IF
		} // FIN DEL LAMADA

		/// <summary>
		/// Adds a LocaleId binding to exp and returns the extended frame, which serves as a
		/// one-frame Flowable.
		/// </summary>
		public Flowable BindRestBinding(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.LocaleId, exp));
			return cframe;
		} // FIN DEL LAMADA

		/// <summary>
		/// Accepts only a list of exactly one element: nil fails the first test, and a non-nil cdr
		/// fails the second. The lone element is bound to LocaleIdQuery.
		/// </summary>
		public Flowable MatchSingleElement(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(Compound.nil == exp || Compound.nil != exp.cdr))
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.LocaleIdQuery, exp.car));
				return cframe;
			} // FIN IF
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			} // FIN IF
		} // FIN DEL LAMADA

		/// <summary>
		/// Filters one match result by a test. An empty input or an empty test result gives the
		/// empty stream. A test that yields several values is flatmapped with a function carrying
		/// the frame. A single value keeps the frame unless that value is the Globals.FALSE object.
		/// </summary>
		public Flowable ContinueWithMatch(Flowable matchresult, Environment env, Globals globals)
		{
//{INIT VARIABLES

Flowable tester;
//}
			if (matchresult == KStream.theEmptyStream)
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			} // FIN IF
			tester = null;
			// The test runs in env adjoined with the frame, so EvaluateRecursiveMatch sees the
			// Enum2 binding that BindHeadBinding added just before.
			tester = EvaluateRecursiveMatch(env.adjoin((Frame) matchresult), globals);
			if (tester == KStream.theEmptyStream)
			{
				tester = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			} // FIN IF
			else
			{
				// For a test stream that is not a singleton, the decision passes to the flatmapped
				// function, which receives the original frame in its argument array.
				if (!tester.isSingletonStream())
				{
					return tester.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 35, new Object[] {matchresult}));
				} // FIN IF
				else
				{
					// Any singleton other than the Globals.FALSE instance counts as success, and
					// the frame is returned, not the test value.
					if (tester != Globals.FALSE)
					{
						tester = matchresult;
					} // FIN IF
					else
					{
						tester = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					} // FIN IF
				} // FIN IF
			} // FIN IF
			return tester;
		} // FIN DEL LAMADA

		/// <summary>
		/// Looks up EqualQuery in env and applies it to two arguments: FileAttributeArchiveValue,
		/// and the result of applying GetIntLiteralValue to the value of Enum2. Both the inner and
		/// the outer apply receive null as their second argument.
		/// </summary>
		public Flowable EvaluateRecursiveMatch(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.EqualQuery).apply(VbFunctionMap.FileAttributeArchiveValue.crossCons(env.lookupVariable(SymbolCatalog.GetIntLiteralValue).apply(env.lookupVariable(SymbolCatalog.Enum2).crossCons(Compound.nil), (Flowable) null, globals).crossCons(Compound.nil)), (Flowable) null, globals);
		} // FIN DEL LAMADA

		/// <summary>
		/// Binds exp to Enum2, the symbol that EvaluateRecursiveMatch reads.
		/// </summary>
		public Flowable BindHeadBinding(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Enum2, exp));
			return cframe;
		} // FIN DEL LAMADA

		/// <summary>
		/// A null result from wfeFunctorCheckExpression with CallType means no match and gives the
		/// empty stream. Otherwise the result is cast to Compound, and its cdr, the elements after
		/// the first, is matched by MatchFunctorArguments.
		/// </summary>
		public Flowable MatchFunctorHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp result = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.CallType); // LET
			if (result != null)
			{
				return MatchFunctorArguments(((Compound)result).cdr, cframe, env, globals);
			} // FIN IF
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			} // FIN IF
		} // FIN LET

		/// <summary>
		/// Requires at least one element. The first goes through m215480 and then the
		/// ContinueSecondPair test, and the rest is carried in the flatmapped function.
		/// </summary>
		public Flowable MatchFunctorArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil))
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable newframe = ContinueSecondPair(m215480(exp.car, cframe, env, globals), env, globals); // LET!
				return newframe.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 34, new Object[] {exp.cdr, env, globals}));
			} // FIN IF
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			} // FIN IF
		} // FIN DEL LAMADA

		/// <summary>
		/// Matches only a one-element list and passes its element to MatchFunctorTail: (a)
		/// proceeds, while () and (a b) give the empty stream.
		/// </summary>
		public Flowable MatchSoleArgument(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(Compound.nil == exp || Compound.nil != exp.cdr))
			{
				return MatchFunctorTail(exp.car, cframe, env, globals);
			} // FIN IF
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			} // FIN IF
		} // FIN DEL LAMADA

		/// <summary>
		/// Works like MatchFunctorHead but checks against ParamListType and hands the checked
		/// result's cdr to MatchFunctorTailArguments.
		/// </summary>
		public Flowable MatchFunctorTail(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp result = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ParamListType); // LET
			if (result != null)
			{
				return MatchFunctorTailArguments(((Compound)result).cdr, cframe, env, globals);
			} // FIN IF
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			} // FIN IF
		} // FIN LET

		/// <summary>
		/// Matches the first element with MatchSegmentHead and hands the remaining elements to the
		/// flatmapped function. Nil gives the empty stream.
		/// </summary>
		public Flowable MatchFunctorTailArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil))
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable newframe = MatchSegmentHead(exp.car, cframe, env, globals); // LET!
				return newframe.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 33, new Object[] {exp.cdr, env, globals}));
			} // FIN IF
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			} // FIN IF
		} // FIN DEL LAMADA

		/// <summary>
		/// Binds the whole list as a segment by passing exp as both list arguments of
		/// BindSegmentBinding.
		/// </summary>
		public Flowable MatchSegmentWhole(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindSegmentBinding(exp, exp, cframe, env, globals);
		} // FIN DEL LAMADA

		/// <summary>
		/// Binds RestFunbParams to a new SegmentAtom built from exp and nil, and returns the
		/// extended frame.
		/// </summary>
		public Flowable BindSegmentBinding(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.RestFunbParams, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Compound.nil)));
		} // FIN DEL LAMADA

		/// <summary>
		/// Uses the same CallType check as MatchFunctorHead, but the checked result's cdr goes to
		/// MatchSegmentRest.
		/// </summary>
		public Flowable MatchSegmentHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp result = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.CallType); // LET
			if (result != null)
			{
				return MatchSegmentRest(((Compound)result).cdr, cframe, env, globals);
			} // FIN IF
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			} // FIN IF
		} // FIN LET

		/// <summary>
		/// Binds the first element to StrconvCall and keeps the frame only if ContinueMatchedPair
		/// accepts it. The rest is carried onward in the flatmapped function.
		/// </summary>
		public Flowable MatchSegmentRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil))
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable newframe = ContinueMatchedPair(BindPairSecond(exp.car, cframe, env, globals), env, globals); // LET!
				return newframe.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 32, new Object[] {exp.cdr, env, globals}));
			} // FIN IF
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			} // FIN IF
		} // FIN DEL LAMADA

		/// <summary>
		/// Accepts a one-element list only, and its element goes to MatchSegmentTail.
		/// </summary>
		public Flowable MatchSegmentLast(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(Compound.nil == exp || Compound.nil != exp.cdr))
			{
				return MatchSegmentTail(exp.car, cframe, env, globals);
			} // FIN IF
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			} // FIN IF
		} // FIN DEL LAMADA

		/// <summary>
		/// Applies the ParamListType check, and the checked result's cdr goes to MatchSegmentPair.
		/// </summary>
		public Flowable MatchSegmentTail(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp result = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ParamListType); // LET
			if (result != null)
			{
				return MatchSegmentPair(((Compound)result).cdr, cframe, env, globals);
			} // FIN IF
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			} // FIN IF
		} // FIN LET

		/// <summary>
		/// Expects exactly two elements: the first is bound to StringId and the second to Enum1
		/// through BindPairFirst, then ContinueSegmentPair tests the frame. Example: (a b) binds
		/// StringId to a and Enum1 to b. For (a), nil remains after the first step, and (a b c)
		/// leaves a non-nil cdr, so both give the empty stream.
		/// </summary>
		public Flowable MatchSegmentPair(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			bool tempVar = exp == Compound.nil;
			if (!tempVar)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.StringId, exp.car));
				// From here exp holds the remaining elements, and the check below requires exactly
				// one.
				exp = exp.cdr;
			} // FIN IF
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			} // FIN IF
			tempVar = exp == Compound.nil || Compound.nil != exp.cdr;
			if (!tempVar)
			{
				return ContinueSegmentPair(BindPairFirst(exp.car, cframe, env, globals), env, globals);
			} // FIN IF
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			} // FIN IF
		} // FIN DEL LAMADA

		/// <summary>
		/// Applies the same filter as ContinueWithMatch, with EvaluatePairSegment as the test,
		/// which reads the Enum1 binding.
		/// </summary>
		public Flowable ContinueSegmentPair(Flowable matchresult, Environment env, Globals globals)
		{
//{INIT VARIABLES

Flowable tester;
//}
			if (matchresult == KStream.theEmptyStream)
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			} // FIN IF
			tester = null;
			tester = EvaluatePairSegment(env.adjoin((Frame) matchresult), globals);
			if (tester == KStream.theEmptyStream)
			{
				tester = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			} // FIN IF
			else
			{
				if (!tester.isSingletonStream())
				{
					return tester.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 31, new Object[] {matchresult}));
				} // FIN IF
				else
				{
					if (tester != Globals.FALSE)
					{
						tester = matchresult;
					} // FIN IF
					else
					{
						tester = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					} // FIN IF
				} // FIN IF
			} // FIN IF
			return tester;
		} // FIN DEL LAMADA

		/// <summary>
		/// Applies EqualQuery to VbaAttributeValue128 and to the result of applying
		/// GetIntLiteralValue to the value of Enum1.
		/// </summary>
		public Flowable EvaluatePairSegment(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.EqualQuery).apply(VbFunctionMap.VbaAttributeValue128.crossCons(env.lookupVariable(SymbolCatalog.GetIntLiteralValue).apply(env.lookupVariable(SymbolCatalog.Enum1).crossCons(Compound.nil), (Flowable) null, globals).crossCons(Compound.nil)), (Flowable) null, globals);
		} // FIN DEL LAMADA

		public Flowable BindPairFirst(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Enum1, exp));
			return cframe;
		} // FIN DEL LAMADA

		/// <summary>
		/// Applies the same filter as ContinueWithMatch, testing with EvaluateSexecutingPair, which
		/// reads StrconvCall.
		/// </summary>
		public Flowable ContinueMatchedPair(Flowable matchresult, Environment env, Globals globals)
		{
//{INIT VARIABLES

Flowable tester;
//}
			if (matchresult == KStream.theEmptyStream)
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			} // FIN IF
			tester = null;
			tester = EvaluateSexecutingPair(env.adjoin((Frame) matchresult), globals);
			if (tester == KStream.theEmptyStream)
			{
				tester = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			} // FIN IF
			else
			{
				if (!tester.isSingletonStream())
				{
					return tester.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 30, new Object[] {matchresult}));
				} // FIN IF
				else
				{
					if (tester != Globals.FALSE)
					{
						tester = matchresult;
					} // FIN IF
					else
					{
						tester = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					} // FIN IF
				} // FIN IF
			} // FIN IF
			return tester;
		} // FIN DEL LAMADA

		/// <summary>
		/// Applies EqualQuery to two arguments. The first is the result of applying
		/// MUtils.the_sexecuting, built from GetCompleteName and the value of SymbolTable, to the
		/// value of StrconvCall. The second is VbaStrConvFunc. Unlike the other two tests, the
		/// computed value comes first here.
		/// </summary>
		public Flowable EvaluateSexecutingPair(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.EqualQuery).apply(MUtils.the_sexecuting(SymbolCatalog.GetCompleteName, env.lookupVariable(SymbolCatalog.SymbolTable)).apply(env.lookupVariable(SymbolCatalog.StrconvCall).crossCons(Compound.nil), (Flowable) null, globals).crossCons(VbFunctionMap.VbaStrConvFunc.crossCons(Compound.nil)), (Flowable) null, globals);
		} // FIN DEL LAMADA

		/// <summary>
		/// Binds exp to StrconvCall, which EvaluateSexecutingPair reads.
		/// </summary>
		public Flowable BindPairSecond(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.StrconvCall, exp));
			return cframe;
		} // FIN DEL LAMADA

		/// <summary>
		/// Applies the same filter as ContinueWithMatch, with EvaluateFinalSegment as the test. It
		/// is applied to the frame that m215480 returns in MatchFunctorArguments.
		/// </summary>
		public Flowable ContinueSecondPair(Flowable matchresult, Environment env, Globals globals)
		{
//{INIT VARIABLES

Flowable tester;
//}
			if (matchresult == KStream.theEmptyStream)
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			} // FIN IF
			tester = null;
			tester = EvaluateFinalSegment(env.adjoin((Frame) matchresult), globals);
			if (tester == KStream.theEmptyStream)
			{
				tester = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			} // FIN IF
			else
			{
				if (!tester.isSingletonStream())
				{
					return tester.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 29, new Object[] {matchresult}));
				} // FIN IF
				else
				{
					if (tester != Globals.FALSE)
					{
						tester = matchresult;
					} // FIN IF
					else
					{
						tester = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					} // FIN IF
				} // FIN IF
			} // FIN IF
			return tester;
		} // FIN DEL LAMADA

		/// <summary>
		/// Delegates the test to z1215473 with the adjoined environment.
		/// </summary>
		public Flowable EvaluateFinalSegment(Environment env, Globals globals)
		{
			return z1215473(env, globals);
		} // FIN DEL LAMADA
	} // FIN DE mCLASE
} // FIN DE MIDL
