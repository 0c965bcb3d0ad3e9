/*
 * Matches s-expression forms against frames of variable bindings and runs guard procedures, where
 * every result is a Flowable stream: KStream.theEmptyStream means no match, and a returned Frame
 * means success. Each Match*Form method checks the expression's functor (ToType, AmpArray or
 * ParamListType) with WfeHelper.wfeFunctorCheckExpression, then passes the argument list to a
 * helper that tests its shape and adds bindings. EvaluateGuarded and TestQuery look up procedures
 * by keyword in the environment and read Dimension and Dimensions, the names that BindTwoVariables
 * and BindSegment bind. When a stream may hold more than one result, work continues lazily through
 * GenericInternalFunction or GenericPromise objects that hold this closure, a method id and the
 * arguments for that call.
 */
#pragma warning disable 108, 162

using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.VBUpgrade.Closures11
{
	public partial class AmbClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		
		/// <summary>
		/// Matches the expression as a rule form and then maps every resulting frame through the
		/// delayed call numbered 30, handing it the same env and globals. If the match fails,
		/// flatmap is applied to the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateAndFlatMap( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment  env,  Zenletia.Kablok.Runtime.evaluator.Globals  globals) {
			Flowable addParameterizedStreams;
			addParameterizedStreams = EvaluateExpression(exp, cframe, env, globals);
			
			{
				// The delayed call keeps the closure instance, the method id and the argument
				// array, so the flatmap step can invoke it later for each frame.
				AmbClosure temp_class13 = this;
				int method_id4 = 30;
				object[] delayedCallParams4 = new object[] {env, globals};
				return addParameterizedStreams.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(temp_class13, method_id4, delayedCallParams4));
			}
			
		}
		
		/// <summary>
		/// Runs three guard procedures in sequence and stops at the first one that returns FALSE.
		/// Dimension must satisfy NumberQuery, then be greater than ZeroValue, then be less than or
		/// equal to the SegmentLength of Dimensions. Only when all three pass is the result of
		/// TestQuery returned. Example: with Dimension 3 and a Dimensions segment of length 2, the
		/// LessOrEqual check returns FALSE, so FALSE is returned and TestQuery never runs.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateGuarded( Zenletia.Kablok.Runtime.evaluator.environments.Environment  env,  Zenletia.Kablok.Runtime.evaluator.Globals  globals) {
			if (env.lookupVariable(KeywordSymbols.NumberQuery).apply(env.lookupVariable(KeywordSymbols.Dimension).crossCons(Compound.nil), null, globals).getHead() != Globals.FALSE)
			{
				// Argument lists for apply are built by crossCons onto Compound.nil, so this call
				// receives (Dimension ZeroValue) in that order.
				if (env.lookupVariable(KeywordSymbols.GreaterThanSymbol).apply(env.lookupVariable(KeywordSymbols.Dimension).crossCons(((Sexp)VisualBasicAliasTable.ZeroValue).crossCons(Compound.nil)), null, globals).getHead() != Globals.FALSE)
				{
					// The conditional operator makes TestQuery depend on the upper-bound check: it
					// runs only when that check is not FALSE.
					return env.lookupVariable(KeywordSymbols.LessOrEqualSymbol).apply(env.lookupVariable(KeywordSymbols.Dimension).crossCons(env.lookupVariable(KeywordSymbols.SegmentLength).apply(env.lookupVariable(KeywordSymbols.Dimensions).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).getHead() == Globals.FALSE ? Globals.FALSE : TestQuery(env, globals);
				}
				else
				{
					return Globals.FALSE;
				}
			}
			else
			{
				return Globals.FALSE;
			}
			
		}
		
		/// <summary>
		/// Delegates to MatchRuleForm, so EvaluateAndFlatMap receives whatever frame or empty
		/// stream the rule-form matcher produces.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateExpression( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment  env,  Zenletia.Kablok.Runtime.evaluator.Globals  globals) {
			return MatchRuleForm(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Picks one element out of the Dimensions segment with SegmentRef, using the index
		/// Dimension minus OneValue. That element is matched from an empty PairFrame, and the
		/// result becomes TRUE if any match exists and FALSE otherwise. EvaluateGuarded has already
		/// checked Dimension against the segment length before this lookup.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable TestQuery( Zenletia.Kablok.Runtime.evaluator.environments.Environment  env,  Zenletia.Kablok.Runtime.evaluator.Globals  globals) {
			Sexp first = env.lookupVariable(KeywordSymbols.SegmentRef).apply(env.lookupVariable(KeywordSymbols.MinusSymbol).apply(env.lookupVariable(KeywordSymbols.Dimension).crossCons(((Sexp)VisualBasicAliasTable.OneValue).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(KeywordSymbols.Dimensions).crossCons(Compound.nil)), null, globals).getHead();
			Flowable secondFlowable = default(Flowable);
			Frame p1 = PairFrame.nil;
			// Testing against theEmptyStream only asks whether a first result exists, so the
			// interleaved second stream does not have to be produced here.
			if ((secondFlowable = InterleaveResults(first, p1, env, globals)) != KStream.theEmptyStream)
			{
				return Globals.TRUE;
			}
			else
			{
				secondFlowable = PairFrame.nil;
				return Globals.FALSE;
			}
		}
		
		/// <summary>
		/// Combines two match attempts on the same expression. The first stream comes directly from
		/// MatchBinaryForm. The second is computed lazily by the promise numbered 28, which
		/// receives the expression, the frame as it was passed in, and the environment. interleave
		/// merges the two streams, so the result can be non-empty even when MatchBinaryForm fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveResults( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment  env,  Zenletia.Kablok.Runtime.evaluator.Globals  globals) {
			Frame beforeFrame = cframe;
			Flowable firstResult = null;
			
			firstResult = MatchBinaryForm(exp, cframe, env, globals);
			Flowable addedStreams;
			
			{
				AmbClosure temp_class14 = this;
				int method_id5 = 28;
				object[] delayedCallParams5 = new object[] {exp, beforeFrame, env, globals};
				addedStreams = firstResult.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(temp_class14, method_id5, delayedCallParams5));
			}
			
			return addedStreams;
		}
		
		/// <summary>
		/// Runs the negated unary match and then the OptionsBase guard. This yields the frame only
		/// when the ToType form does not match and the guard passes.
		/// </summary>
		public   Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessMatches( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment  env,  Zenletia.Kablok.Runtime.evaluator.Globals  globals) {
			return FilterMatch(RequireEmptyMatch(exp, cframe, env, globals), env, globals);
		}
		
		/// <summary>
		/// Filters a match result through a guard that is evaluated in the environment extended
		/// with the match's bindings. An empty input stays empty. A single non-FALSE guard value
		/// keeps the frame, and a single FALSE drops it. If the guard returns a stream of several
		/// values, each value is passed to the delayed call numbered 27 together with the original
		/// frame.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable FilterMatch( Zenletia.Kablok.Runtime.evaluator.streams.Flowable  matchresult,  Zenletia.Kablok.Runtime.evaluator.environments.Environment  env,  Zenletia.Kablok.Runtime.evaluator.Globals  globals) {
			if (!(matchresult != KStream.theEmptyStream))
			{
				return KStream.theEmptyStream;
			}
			else
			{
				Flowable identity = default(Flowable);
				identity = null;
				
				// A match result that is not empty is cast to Frame, so this method relies on its
				// input being either the empty stream or a single frame.
				identity = RunRuleLookup(env.adjoin((Frame)matchresult), globals);
				if (!(identity != KStream.theEmptyStream))
				{
					identity = KStream.theEmptyStream;
				}
				else
				{
					if (identity.isSingletonStream())
					{
						// The comparison is by reference against Globals.FALSE on the singleton
						// stream, so any other singleton counts as success.
						if (identity != Globals.FALSE)
						{
							identity = matchresult;
						}
						else
						{
							identity = KStream.theEmptyStream;
						}
					}
					else
					{
						
						{
							AmbClosure temp_class15 = this;
							int method_id6 = 27;
							object[] delayedCallParams6 = new object[] {matchresult};
							identity = identity.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(temp_class15, method_id6, delayedCallParams6));
						}
						
					}
				}
				
				return identity;
			}
			
		}
		
		/// <summary>
		/// Applies the EqualQuery procedure to the argument list (OptionsBase OneValue) and returns
		/// its result stream unchanged. FilterMatch reads that result as a guard value.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunRuleLookup( Zenletia.Kablok.Runtime.evaluator.environments.Environment  env,  Zenletia.Kablok.Runtime.evaluator.Globals  globals) {
			return env.lookupVariable(KeywordSymbols.EqualQuery).apply(env.lookupVariable(KeywordSymbols.OptionsBase).crossCons(((Sexp)VisualBasicAliasTable.OneValue).crossCons(Compound.nil)), null, globals);
		}
		
		/// <summary>
		/// Negation as failure: the frame succeeds unchanged only if MatchUnaryForm produces no
		/// match, and any match turns into failure. No bindings from the inner match leak out.
		/// </summary>
		public   Zenletia.Kablok.Runtime.evaluator.streams.Flowable RequireEmptyMatch( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment  env,  Zenletia.Kablok.Runtime.evaluator.Globals  globals) {
			if (!(MatchUnaryForm(exp, cframe, env, globals) == KStream.theEmptyStream))
			{
				return KStream.theEmptyStream;
			}
			else
			{
				return cframe;
			}
		}
		
		/// <summary>
		/// When the functor check passes, it returns the expression as a Compound, and its cdr is
		/// the argument list that MatchTwoElements receives.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchUnaryForm( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment  env,  Zenletia.Kablok.Runtime.evaluator.Globals  globals) {
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, KeywordSymbols.ToType)) != null)
			{
				return MatchTwoElements(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Succeeds with the frame unchanged when the argument list has exactly two elements, and
		/// adds no bindings. For example, (ToType a b) matches, while (ToType a) and (ToType a b c)
		/// do not.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTwoElements( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment  env,  Zenletia.Kablok.Runtime.evaluator.Globals  globals) {
			if (exp.Length() == 2)
			{
				exp = exp.cdr;
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Matches the same ToType functor as MatchUnaryForm, but applies the stricter argument
		/// test in MatchNamedPair.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBinaryForm( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment  env,  Zenletia.Kablok.Runtime.evaluator.Globals  globals) {
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, KeywordSymbols.ToType)) != null)
			{
				return MatchNamedPair(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Requires exactly two arguments, and the first must be equalp to
		/// VisualBasicAliasTable.OneValue. The frame is returned unchanged on success. For example,
		/// arguments (OneValue x) match, (x OneValue) fail on the first element, and (OneValue)
		/// fails on the length check.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNamedPair( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment  env,  Zenletia.Kablok.Runtime.evaluator.Globals  globals) {
			if (!(exp.Length() == 2))
			{
				return KStream.theEmptyStream;
			}
			else
			{
				if (!(exp.car.equalp(VisualBasicAliasTable.OneValue)))
				{
					return KStream.theEmptyStream;
				}
				else
				{
					
					exp = exp.cdr;
					
					exp = exp.cdr;
					
					return cframe;
				}
			}
		}
		
		/// <summary>
		/// Entry matcher used by EvaluateExpression: only an AmpArray form continues, to
		/// BindFirstAndRest, and anything else yields the empty stream.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRuleForm( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment  env,  Zenletia.Kablok.Runtime.evaluator.Globals  globals) {
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, KeywordSymbols.AmpArray)) != null)
			{
				return BindFirstAndRest(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Needs at least one argument, because an empty argument list fails. The first argument is
		/// bound to AType and the remaining arguments go to BindSegment. Example: arguments (a b c)
		/// give AType = a and pass the list (b c) on.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstAndRest( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment  env,  Zenletia.Kablok.Runtime.evaluator.Globals  globals) {
			if (!(exp != Compound.nil))
			{
				return KStream.theEmptyStream;
			}
			else
			{
				cframe = cframe.addBinding(new Binding(KeywordSymbols.AType, exp.car));
				
				exp = exp.cdr;
			}
			return BindSegment( exp,  exp,  cframe,  env,  globals);
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegment( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp,  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  iseg,  Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment  env,  Zenletia.Kablok.Runtime.evaluator.Globals  globals) {
			// Binds Dimensions to a SegmentAtom built from the remaining list and Compound.nil,
			// then returns the extended frame as the single match. With remaining arguments (b c),
			// Dimensions holds the segment (b c), and an empty remainder gives an empty segment.
			return cframe = cframe.addBinding(new Binding(KeywordSymbols.Dimensions, new SegmentAtom(exp, Compound.nil)));
		}
		
		/// <summary>
		/// Behaves the same way as FilterMatch, but evaluates ApplyAssertion as the guard and sends
		/// multi-valued guard results to the delayed call numbered 26.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable FilterExtended( Zenletia.Kablok.Runtime.evaluator.streams.Flowable  matchresult,  Zenletia.Kablok.Runtime.evaluator.environments.Environment  env,  Zenletia.Kablok.Runtime.evaluator.Globals  globals) {
			if (!(matchresult != KStream.theEmptyStream))
			{
				return KStream.theEmptyStream;
			}
			else
			{
				Flowable identity = default(Flowable);
				identity = null;
				
				identity = ApplyAssertion(env.adjoin((Frame)matchresult), globals);
				if (!(identity != KStream.theEmptyStream))
				{
					identity = KStream.theEmptyStream;
				}
				else
				{
					if (identity.isSingletonStream())
					{
						if (identity != Globals.FALSE)
						{
							identity = matchresult;
						}
						else
						{
							identity = KStream.theEmptyStream;
						}
					}
					else
					{
						
						{
							AmbClosure temp_class16 = this;
							int method_id7 = 26;
							object[] delayedCallParams7 = new object[] {matchresult};
							identity = identity.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(temp_class16, method_id7, delayedCallParams7));
						}
						
					}
				}
				
				return identity;
			}
			
		}
		
		/// <summary>
		/// Applies EqualQuery to (OptionsBase OneValue) in the adjoined environment, the same call
		/// that RunRuleLookup makes.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyAssertion( Zenletia.Kablok.Runtime.evaluator.environments.Environment  env,  Zenletia.Kablok.Runtime.evaluator.Globals  globals) {
			return env.lookupVariable(KeywordSymbols.EqualQuery).apply(env.lookupVariable(KeywordSymbols.OptionsBase).crossCons(((Sexp)VisualBasicAliasTable.OneValue).crossCons(Compound.nil)), null, globals);
		}
		
		/// <summary>
		/// Negation as failure over MatchRestForm: the unchanged frame is returned only when the
		/// AmpArray rest match produces nothing.
		/// </summary>
		public   Zenletia.Kablok.Runtime.evaluator.streams.Flowable RequireNoRestMatch( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment  env,  Zenletia.Kablok.Runtime.evaluator.Globals  globals) {
			if (!(MatchRestForm(exp, cframe, env, globals) == KStream.theEmptyStream))
			{
				return KStream.theEmptyStream;
			}
			else
			{
				return cframe;
			}
		}
		
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRestForm( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment  env,  Zenletia.Kablok.Runtime.evaluator.Globals  globals) {
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, KeywordSymbols.AmpArray)) != null)
			{
				return BindRestHead(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Binds AType to the first argument and sends the rest of the list to MatchEachElement. An
		/// empty argument list fails before any binding is made.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRestHead( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment  env,  Zenletia.Kablok.Runtime.evaluator.Globals  globals) {
			if (!(exp != Compound.nil))
			{
				return KStream.theEmptyStream;
			}
			else
			{
				cframe = cframe.addBinding(new Binding(KeywordSymbols.AType, exp.car));
				
				exp = exp.cdr;
			}
			return MatchEachElement( exp,  exp,  cframe,  env,  globals);
		}
		
		/// <summary>
		/// Walks the remaining elements one at a time, and iseg is passed on untouched. While each
		/// step yields a single frame, the loop carries that frame forward in p1. When a step
		/// yields several frames, matching of the rest of the list is handed to the delayed call
		/// numbered 25 through flatmap. When a step fails, FinishMatch receives a list that is not
		/// empty and so fails.
		/// </summary>
		public   Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEachElement( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp,  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  iseg,  Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment  env,  Zenletia.Kablok.Runtime.evaluator.Globals  globals) {
			Flowable newmatches = default(Flowable);
			Frame p1 = cframe;
			
			while (!(exp == Compound.nil))
			{
				if (!((newmatches = PassThroughFrame(exp.car, p1, env, globals)) == KStream.theEmptyStream))
				{
					exp = exp.cdr;
					if (newmatches.isSingletonStream())
					{
						p1 = (Frame)newmatches.getHead();
					}
					else
					{
						
						{
							AmbClosure temp_class17 = this;
							int method_id8 = 25;
							object[] delayedCallParams8 = new object[] {exp, iseg, env, globals};
							// The element in hand has already been consumed, so the delayed call
							// receives only the remaining list and continues from each candidate
							// frame.
							return newmatches.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(temp_class17, method_id8, delayedCallParams8));
						}
						
					}
				}
				else
				{
					return FinishMatch(exp, cframe, env, globals);
				}
			}
			// After the loop the list is nil, so FinishMatch returns the frame that was passed
			// into this method.
			return FinishMatch(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// The element is not inspected: the frame given is returned as the match result.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable PassThroughFrame( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment  env,  Zenletia.Kablok.Runtime.evaluator.Globals  globals) {
			return cframe;
		}
		
		/// <summary>
		/// Succeeds only when every element has been consumed. A leftover list means the match
		/// failed.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable FinishMatch( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment  env,  Zenletia.Kablok.Runtime.evaluator.Globals  globals) {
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
		/// Matches a ParamListType form and hands its arguments to BindTwoVariables.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFilterForm( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment  env,  Zenletia.Kablok.Runtime.evaluator.Globals  globals) {
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, KeywordSymbols.ParamListType)) != null)
			{
				return BindTwoVariables(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Requires exactly two arguments: the first is bound to ArrayRef and the second to
		/// Dimension. Example: arguments (arr 2) give ArrayRef = arr and Dimension = 2, while three
		/// arguments fail before anything is bound.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTwoVariables( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment  env,  Zenletia.Kablok.Runtime.evaluator.Globals  globals) {
			if (!(exp.Length() == 2))
			{
				return KStream.theEmptyStream;
			}
			else
			{
				// addBinding returns the frame to use next, so each result is assigned back to
				// cframe before the next binding is added.
				cframe = cframe.addBinding(new Binding(KeywordSymbols.ArrayRef, exp.car));
				
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(KeywordSymbols.Dimension, exp.car));
				
				exp = exp.cdr;
				return cframe;
			}
		}
		
	}
}
