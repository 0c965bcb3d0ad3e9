/*
 * Matches s-expression patterns against input lists and runs rule tests on the results, using lazy
 * streams (Flowable) of binding frames. A failed match is signalled by returning
 * KStream.theEmptyStream, which callers test for by comparison. Each matching step adds bindings
 * to a frame with addBinding and passes its frames on to later steps through flatmap. Later steps
 * are GenericInternalFunction or GenericPromise objects that carry a numeric index and an array of
 * captured arguments. The segment binders scan a list from left to right, growing a segment until
 * the rest of the list matches. The predicates call functions looked up in env and give back
 * Globals.TRUE or Globals.FALSE.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_dtibsq11_gfbuvsft_mtq
{
	public partial class RuleClosure4 : ClosureAtom
	{
		/// <summary>
		/// Runs the sequence pattern on exp, then feeds each resulting frame through two
		/// GenericInternalFunction steps in turn, indexed 29 and then 30. The second step also
		/// captures exp, so any frame that either step drops produces no output for this rule.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRule(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return MatchSeqPattern(exp, cframe, env, globals).flatmap(new GenericInternalFunction(this, 29, new object[] { env, globals }))
				.flatmap(new GenericInternalFunction(this, 30, new object[] { exp, env, globals }));
		}

		/// <summary>
		/// Binds InternalBody to the whole of exp in the given frame and returns the extended frame
		/// as the result. Reassigning the cframe parameter does not change the caller's variable;
		/// only the returned value carries the new binding.
		/// </summary>
		public Flowable BindInternalBody(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.InternalBody, exp));

			return cframe;
		}

		/// <summary>
		/// Inverts the function bound to EmptySegment: that function is called with VarName's
		/// value, and any result whose head is not Globals.FALSE makes this method return
		/// Globals.FALSE.
		/// </summary>
		public Flowable IsSegmentNotEmpty(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// crossCons onto Compound.nil builds a one-element argument list, so the looked-up
			// function gets VarName's value as its only argument.
			if (env.lookupVariable(ParserSymbols.EmptySegment).apply(
				env.lookupVariable(ParserSymbols.VarName).crossCons(Compound.nil), null, globals).getHead() 
			                                       != Globals.FALSE)
			{
				return Globals.FALSE;
			}
			else
			{
				return Globals.TRUE;
			}
		}

		public Flowable MatchSeqPattern(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return MatchSeqFunctor(exp, cframe, env, globals);
		}

		/// <summary>
		/// wfeFunctorCheckExpression returns null when exp is not a form headed by SeqKeyword, and
		/// that case gives the empty stream. Otherwise only the argument list (the cdr) is matched
		/// further.
		/// </summary>
		public Flowable MatchSeqFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.SeqKeyword)) != null)
			{
				return MatchSeqArguments(((Compound)exp).cdr,cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable MatchSeqArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
            return  BindCode(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Binds Code to a segment that runs from the start of the argument list to Compound.nil,
		/// so Code covers every argument of the sequence form; for (seq a b), Code is the segment
		/// (a b). The extended frame is returned directly as the match result.
		/// </summary>
		public Flowable BindCode(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.Code, 
			                                                                                              new SegmentAtom(exp, Compound.nil)));
		}

		/// <summary>
		/// Takes the head of Stat's value and matches it as a statement against an empty frame. On
		/// success, the first frame from the match is adjoined to env and Segment is called with
		/// VarName1's value as its single argument. On failure, Segment is called with no
		/// arguments.
		/// </summary>
		public Flowable EvaluateStatSegment(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			var statement = env.lookupVariable(ParserSymbols.Stat).getHead();
			Flowable matchResult = null;
			Frame segmentFrame = PairFrame.nil;
			
			// Only the head of the match stream is used, so any further alternative frames that
			// MatchStat could produce are never consumed here.
			if ((matchResult = MatchStat(statement, segmentFrame,  env, globals)) 
			    != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) matchResult.getHead());
				
				return env.lookupVariable(ParserSymbols.Segment).apply(
					env.lookupVariable(ParserSymbols.VarName1).crossCons(Compound.nil), null, globals);
			}
			else
			{
				matchResult = PairFrame.nil;
				env = env.adjoin((Frame) matchResult.getHead());
				
				return env.lookupVariable(ParserSymbols.Segment).apply(Compound.nil, null, globals);
			}
		}

		/// <summary>
		/// Matches exp with a SegmentMatcher list through MatchSchArgs and then through a
		/// SchMatcherInternalFunction keyed on Sch. Each surviving frame then goes to
		/// GenericInternalFunction step 27, which captures exp. A separate matcher list is built
		/// for each of the two stages.
		/// </summary>
		public Flowable MatchStat(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Flowable matchresult = null;
			
			matchresult = new MatchSchArgs().apply(new SchMatcherFuncList(new SegmentMatcher(env),null), exp, 
			                  cframe, env, globals)
				.flatmap(new SchMatcherInternalFunction(ParserSymbols.Sch, 
				                                        new SchMatcherFuncList(new SegmentMatcher(env),null), exp, env));
			return matchresult.flatmap(new GenericInternalFunction(this, 27, new object[] { exp, env, globals }));
		}

		/// <summary>
		/// Follows the same two-stage scheme as MatchStat but uses a BindingMatcher, and it has no
		/// extra step after the Sch stage.
		/// </summary>
		public Flowable MatchBinding(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return
				new MatchSchArgs().apply(new SchMatcherFuncList(new BindingMatcher(env),null), exp, 
			                  cframe, env, globals)
				.flatmap(new SchMatcherInternalFunction(ParserSymbols.Sch, 
				                                        new SchMatcherFuncList(new BindingMatcher(env),null), exp, env));
		}

		/// <summary>
		/// Accepts only a list with exactly one element: () fails the first test, (a b) fails the
		/// cdr test, and (a) goes on. That element is matched as an inner sequence against an empty
		/// frame, and the results are passed to step 25.
		/// </summary>
		public Flowable MatchSingleElement(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Frame segEnv = PairFrame.nil;
			
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				return MatchInnerSeq (exp.car, segEnv, env, globals).flatmap(new GenericInternalFunction(this, 25, new object[] { env, globals }));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Returns Globals.TRUE only when all eight looked-up calls give a head equal to
		/// Globals.FALSE. Those calls are: IsEqual of VarName and UnderscoreSeparator;
		/// SegmentIncludes of the Shared and Static keyword values with V1; and VarUsedInCode of
		/// VarName against S2, S3, InnerSeq1, Assign, InnerStat1 and InnerStat2. The &amp;&amp;
		/// chain stops at the first call that is not FALSE, so later functions are not called at
		/// all.
		/// </summary>
		public Flowable IsVariableUnused(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (env.lookupVariable(ParserSymbols.IsEqual).apply(
				env.lookupVariable(ParserSymbols.VarName).crossCons(
					UsingDefaultsTable.UnderscoreSeparator.crossCons(Compound.nil)), null, globals).getHead() 
			    	== Globals.FALSE && 
			                 env.lookupVariable(ParserSymbols.SegmentIncludes).apply(
			                 	    env.lookupVariable(ParserSymbols.SharedKeyword).apply(Compound.nil, null, globals).crossCons(
			                 	                                  env.lookupVariable(ParserSymbols.V1).crossCons(Compound.nil)), 
			                 	null, globals).getHead() 
			            	== Globals.FALSE && 
			                 env.lookupVariable(ParserSymbols.SegmentIncludes).apply(
			                 	    env.lookupVariable(ParserSymbols.StaticKeyword).apply(Compound.nil, null, globals).crossCons(
			                 	                env.lookupVariable(ParserSymbols.V1).crossCons(Compound.nil)), null, globals).getHead() 
			            	== Globals.FALSE && 
			                 env.lookupVariable(ParserSymbols.VarUsedInCode).apply(
			                 	    env.lookupVariable(ParserSymbols.VarName).crossCons(
			                 	                              env.lookupVariable(ParserSymbols.S2).crossCons(Compound.nil)), 
			                 	null, globals).getHead() 
			            	== Globals.FALSE && 
			                 env.lookupVariable(ParserSymbols.VarUsedInCode).apply(
			                 	    env.lookupVariable(ParserSymbols.VarName).crossCons(
			                 	                                env.lookupVariable(ParserSymbols.S3).crossCons(Compound.nil)), null, globals).getHead() 
			            	== Globals.FALSE && 
			                 env.lookupVariable(ParserSymbols.VarUsedInCode).apply(
			                 	    env.lookupVariable(ParserSymbols.VarName).crossCons(
			                 	                          env.lookupVariable(ParserSymbols.InnerSeq1).crossCons(Compound.nil)), null, globals).getHead() 
			            	== Globals.FALSE && 
			                 env.lookupVariable(ParserSymbols.VarUsedInCode).apply(
			                 	    env.lookupVariable(ParserSymbols.VarName).crossCons(
			                 	                                 env.lookupVariable(ParserSymbols.Assign).crossCons(Compound.nil)), null, globals).getHead() 
			            	== Globals.FALSE && 
			                 env.lookupVariable(ParserSymbols.VarUsedInCode).apply(
			                 	    env.lookupVariable(ParserSymbols.VarName).crossCons(
			                 	                                 env.lookupVariable(ParserSymbols.InnerStat1).crossCons(Compound.nil)), null, globals).getHead() 
			            	== Globals.FALSE && 
			                 env.lookupVariable(ParserSymbols.VarUsedInCode).apply(
			                 	    env.lookupVariable(ParserSymbols.VarName).crossCons(
			                 	                        env.lookupVariable(ParserSymbols.InnerStat2).crossCons(Compound.nil)), null, globals).getHead() 
			            	== Globals.FALSE)
			{
				return Globals.TRUE;
			}
			else
			{
				return Globals.FALSE;
			}
		}

		public Flowable MatchInnerSeq(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return MatchInnerSeqFunctor(exp, cframe, env, globals);
		}

		/// <summary>
		/// Applies the same SeqKeyword functor check as MatchSeqFunctor, but here the arguments go
		/// on to the S1 segment binder.
		/// </summary>
		public Flowable MatchInnerSeqFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.SeqKeyword)) != null)
			{
				return MatchInnerSeqArguments(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable MatchInnerSeqArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindFirstSegment(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Splits the list into a leading segment S1 and a next element that must match. S1 starts
		/// empty, and each failed try moves it forward by one element. For (a b c), the first try
		/// is S1=() with a; if that fails, S1=(a) with b; then S1=(a b) with c.
		/// </summary>
		public Flowable BindFirstSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The frame from before S1 was bound is kept so that the deferred step starts again
			// from it.
			var startFrame = cframe;
			Flowable result = null;
			var segment = new SegmentAtom(iseg, exp);
			
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.S1, segment));
			while (exp != Compound.nil)
			{
				if ((result = MatchNextElement(exp, 
				                              cframe, env, globals)) != KStream.theEmptyStream)
				{
					// Returns the first successful split interleaved with GenericPromise step 23.
					// That step captures the current position, the segment start and the original
					// frame.
					return result.interleave(new GenericPromise(this, 23, new object[] { exp, iseg, startFrame, env, globals }));
				}
				
				// Advancing exp and then setting the segment's end to it makes the segment cover
				// every element skipped so far.
				exp = exp.cdr;
				segment.setEnd(exp);
			}
			
			// The loop ends only when exp is Compound.nil, and MatchNextElement returns the empty
			// stream for nil, so this line yields the empty stream when no split matched.
			return MatchNextElement(exp, cframe, env, globals);
		}

		/// <summary>
		/// Evaluates the first element with EvaluateWithMatch in the current frame. Its frames go
		/// to step 22 together with the rest of the list, so matching goes on after this element.
		/// An empty list gives the empty stream.
		/// </summary>
		public Flowable MatchNextElement(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Compound.nil)
			{
				return EvaluateWithMatch(exp.car, 
				                      cframe, env, globals).flatmap(new GenericInternalFunction(this, 22, new object[] { exp.cdr, env, globals }));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable MatchSecondSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindSecondSegment(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Works like BindFirstSegment but binds S2 and tests each position with
		/// MatchNextExpression. Its deferred alternatives go to GenericPromise step 21, and when it
		/// runs out of positions the result is the empty stream.
		/// </summary>
		public Flowable BindSecondSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			var startFrame = cframe;
			Flowable result = null;
			var segment = new SegmentAtom(iseg, exp);
			
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.S2, segment));
			while (exp != Compound.nil)
			{
				if ((result = MatchNextExpression(exp, cframe, env, globals)) != 
				    KStream.theEmptyStream)
				{
					return result.interleave(new GenericPromise(this, 21, new object[] { exp, iseg, startFrame, env, globals }));
				}
				
				exp = exp.cdr;
				segment.setEnd(exp);
			}
			
			return MatchNextExpression(exp, cframe, env, globals);
		}

		/// <summary>
		/// Evaluates the first element with EvaluateExpression2 and passes the rest of the list to
		/// step 20. An empty list gives the empty stream.
		/// </summary>
		public Flowable MatchNextExpression(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Compound.nil)
			{
				return EvaluateExpression2(exp.car, 
				                      cframe, env, globals).flatmap(new GenericInternalFunction(this, 20, new object[] { exp.cdr, env, globals }));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Passes the list as both of the first two arguments, the same way MatchSecondSegment
		/// calls BindSecondSegment.
		/// </summary>
		public Flowable MatchRemainingSegment2(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindRemainingSegment2(exp, exp, cframe, env, globals);
		}
	}
}
