/*
 * Implements four closure bodies, selected by closureid. Each one pattern-matches an argument list
 * into a binding frame, filters the frame with guard expressions evaluated in the environment, and
 * then runs a body in that environment extended with the frame. apply runs the matcher for the
 * chosen id. It either evaluates the body on the first frame or, when exp is Symbols.m67636,
 * flatmaps the body over every frame. Matchers and guards return a Frame for one success,
 * KStream.theEmptyStream for failure, or a stream of results. Continuations are built as
 * GenericInternalFunction or GenericPromise objects carrying a numeric label and a state array,
 * and each label names the case of call that carries the work on. Most values are fetched with
 * env.lookupVariable and applied as functions, and several bodies write variables with setVariable
 * and force the result at once so those writes happen in order.
 */
using System;

using Zenletia.Kablok.Runtime.utils;



using Zenletia.Kablok.Runtime.parser.sexpressions;

using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

using Zenletia.Kablok.Runtime.evaluator;


using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

using Zenletia.Kablok.Runtime.matcher;


using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator.streams;
namespace Zenletia.VBUpgrade.Closures21
{
	
	/// <summary>
	/// Serializable closure atom whose behaviour depends on closureid: 3 runs the conjunction
	/// matcher and AssertAndQueryFacts, 2 the disjunction matcher and ComputeSolutionSet, 1
	/// MatchPairArguments and EmptyList, and 0 EvaluateSingleGoal and ResolveBoundArguments.
	/// </summary>
	[Serializable]
	public class QueryClosure:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Matcher for closure 3, which needs exactly two arguments. The first must pass
		/// MatchFirstArgument and the ApplyRuleBody guard. Case 14 of call then binds the second
		/// argument through BindSingleVariable on each surviving frame. A list of one, or of three
		/// or more, fails inside BindSingleVariable.
		/// </summary>
		public Flowable EvaluateConjunction(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Flowable _return_value_ = null;
			
			// The seed starts empty, so the frame holds only bindings made by this match.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame seed = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				_return_value_ = ProcessMatchResult(MatchFirstArgument(((Sexp) exp.car), seed, env, globals), env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 14, new Object[]{((Sexp) exp.cdr), env, globals}));
				return _return_value_;
			}
			else
			{
				// An empty argument list yields the empty stream, which apply treats as a failed
				// match.
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Accepts exactly one remaining argument: nil, or a list whose cdr is not nil, gives the
		/// empty stream. On success it returns the frame from the first argument's match, extended
		/// with m67848 bound to that argument.
		/// </summary>
		public Flowable BindSingleVariable(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			if (!( exp == Compound.nil || (((Compound) exp.cdr) != Compound.nil) ) )
			{
				cframe = cframe.addBinding(new Binding(Symbols.m67848, ((Sexp) exp.car)));
				return cframe;
			} //if
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			} //else
		}
		
		/// <summary>
		/// Filters one match frame through the ApplyRuleBody guard. The guard is evaluated in env
		/// adjoined with the frame so it can read m67852. An empty match short-circuits before the
		/// guard runs.
		/// </summary>
		public Flowable ProcessMatchResult(Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ( matchresult == KStream.theEmptyStream)
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			Flowable resultaux = null;
			resultaux = ApplyRuleBody(env.adjoin(((Frame) matchresult)), globals);
			
			if ( (resultaux == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ) )
			{
				resultaux = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				
			}
			else
			{
				// A singleton guard result is decided directly: any value other than Globals.FALSE
				// passes the match frame on unchanged, and FALSE drops it.
				if (resultaux.isSingletonStream())
				{
					if ( resultaux != Globals.FALSE )
					{
						resultaux = (Flowable) matchresult;
					}
					else
					{
						resultaux = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
				}
				else
				{
					// A longer guard stream keeps the frame once per non-FALSE element through
					// case 13 of call. For guard results TRUE, FALSE, TRUE the frame comes out
					// twice.
					resultaux = resultaux.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 13, new Object[]{matchresult}));
					
				}
				
			} //else
			return resultaux;
		}
		
		/// <summary>
		/// Guard for closure 3, returning Globals.FALSE or the stream from the condition chain. It
		/// requires z167861 applied to m67852 to be non-FALSE and the following z167785 comparison
		/// to be FALSE. Only then does it run TestRuleSatisfiable and pass its TRUE or FALSE to
		/// ReduceCondition through case 12 of call.
		/// </summary>
		public Flowable ApplyRuleBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Flowable result;
			if (env.lookupVariable(Symbols.z167861).apply(env.lookupVariable(Symbols.m67852).crossCons(Compound.nil), null, globals).getHead() != Globals.FALSE)
			{
				Flowable pending;
				// pending inverts this test: a non-FALSE z167785 comparison of the z167859 result
				// with z167693 makes pending FALSE, and the guard then fails.
				if (env.lookupVariable(Symbols.z167785).apply(env.lookupVariable(Symbols.z167859).apply(MUtils.the_sexecuting(Symbols.z167823, env.lookupVariable(Symbols.m67768)).apply(env.lookupVariable(Symbols.m67852).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(Symbols.z167693).crossCons(Compound.nil)), null, globals).getHead() != Globals.FALSE)
				{
					pending = Globals.FALSE;
				}
				else
				{
					pending = Globals.TRUE;
				}
				if (pending.getHead() != Globals.FALSE)
				{
					result = TestRuleSatisfiable(env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 12, new Object[]{env, globals}));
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
		
		/// <summary>
		/// Succeeds only when AMHelper.isType accepts exp as Symbols.z167857. It then returns the
		/// frame with m67852 bound to exp; otherwise it returns the empty stream.
		/// </summary>
		public Flowable MatchFirstArgument(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (AMHelper.isType(Symbols.z167857, exp, env, globals))
			{
				cframe = cframe.addBinding(new Binding(Symbols.m67852, ((Sexp) exp)));
			} //if
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			} //else
			return cframe;
		}
		
		/// <summary>
		/// Builds an expression by applying z167783 to z167693 and to the m67902 executor's result
		/// on m67852, takes its head, and matches it against a fixed pattern from a fresh frame. It
		/// only tests whether at least one match exists: a non-empty result gives Globals.TRUE, and
		/// the frames themselves are discarded.
		/// </summary>
		public Flowable TestRuleSatisfiable(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Sexp exp_Renamed = env.lookupVariable(Symbols.z167783).apply(env.lookupVariable(Symbols.z167693).crossCons(MUtils.the_sexecuting(Symbols.m67902, env.lookupVariable(Symbols.m67768)).apply(env.lookupVariable(Symbols.m67852).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).getHead();
			
			Flowable lastresult = null;
			Frame seed = PairFrame.nil;
			if ((lastresult = MatchHeadExpression(exp_Renamed, seed, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				return Globals.TRUE;
			}
			else
			{
				return Globals.FALSE;
			}
		}
		
		/// <summary>
		/// Root of the pattern: exp must be a z167783 form according to
		/// WfeHelper.wfeFunctorCheckExpression. The full shape is a z167783 form with two
		/// arguments, the second being a z167893 form whose first argument equals EnumAtom and
		/// whose remaining list holds some element accepted by MatchElementExpression.
		/// </summary>
		public Flowable MatchHeadExpression(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) Symbols.z167783)) != null)
			{
				return MatchArgumentPair(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Binds z167905 to the first argument, which MatchSingleElement later compares each list
		/// element against. It then requires exactly one argument after it.
		/// </summary>
		public Flowable MatchArgumentPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, 
		                               Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else
			{
				cframe = cframe.addBinding(new Binding(Symbols.z167905, exp.car));
				exp = (Compound) exp.cdr;
			}
			
			// Having no argument after the first, or more than one, both fail here.
			if (exp == Compound.nil
			    || (exp.cdr != Compound.nil))
			{
				return  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			
			return MatchSecondArgument(((Sexp) exp.car), cframe, env, globals);
		}
		
		/// <summary>
		/// The second argument must itself be a z167893 form; its argument list goes on to
		/// MatchRemainingArguments.
		/// </summary>
		public Flowable MatchSecondArgument(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) Symbols.z167893)) != null)
			{
				return MatchRemainingArguments(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// The first argument of that form must be equalp to SexpConstants.EnumAtom. It is skipped,
		/// and the rest of the list is searched element by element. An empty list fails.
		/// </summary>
		public Flowable MatchRemainingArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
		                               Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!( exp == Compound.nil || (!((Sexp) exp.car).equalp((Sexp) SexpConstants.EnumAtom)) ) )
			{
				exp = (Compound) exp.cdr;
			}
			else
			{
				return  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			
			// exp is passed twice: once as the moving search position and once as the fixed start
			// of the segment.
			return MatchSegmentSequence(exp, ((Compound) exp), cframe, env, globals);
		}

		/// <summary>
		/// Searches the list from exp onward for an element accepted by MatchEachElement, binding
		/// z167919 to the segment from iseg up to that element. nseg is created once per call, and
		/// setEnd moves its end forward as the loop advances, so at a hit it spans exactly the
		/// skipped elements. Example: for the list (a b c) where only b matches, a fails and the
		/// end moves to (b c). b then matches, with z167919 covering a and z167909 bound to (c).
		/// </summary>
		public Flowable MatchSegmentSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
		                                Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// exit_cframe keeps the frame as it was before z167919 is added, so a resumed search
			// starts without the old segment binding.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame exit_cframe = cframe;
			SegmentAtom nseg;
			{
				cframe = cframe.addBinding(new Binding(Symbols.z167919, nseg = new SegmentAtom(iseg, exp)));
				while (true)
				{
					if(exp != Compound.nil)
					{
						Flowable lastresult = null;
						
						if ((lastresult = MatchEachElement(exp, cframe, env, globals)) != KStream.theEmptyStream)
						{
							// The first hit's results are interleaved with later hits found by
							// case 11 of call. That case restarts this method at the element after
							// exp, with the same iseg.
							return lastresult.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 11, new Object[]{exp, iseg, exit_cframe, env, globals}));
						}  //if
					}
					else
					{
						break;
					}
					
					exp = (Compound) exp.cdr;
					nseg.setEnd(exp);
				} //while
			}
			
			// Reached only after the loop has run off the end, where exp is nil, so
			// MatchEachElement returns the empty stream.
			return MatchEachElement(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Matches the element at the current position. Each resulting frame then goes to case 10
		/// of call, which binds what follows that element. A nil position fails.
		/// </summary>
		public Flowable MatchEachElement(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				return MatchElementExpression(((Sexp) exp.car), cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 10, new Object[]{((Sexp) exp.cdr), env, globals}));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Binds z167909 to the rest of the list after the matched element, as a SegmentAtom
		/// running to the end. It always succeeds, even when the rest is empty.
		/// </summary>
		public Flowable MatchSegmentStart(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindSegmentRemainder(exp, exp, cframe, env, globals);
		}

		public Flowable BindSegmentRemainder(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
		                               Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(Symbols.z167909, (new SegmentAtom(exp, ((Compound) Compound.nil)))));
		}
		
		/// <summary>
		/// An element matches only if it is a z167783 form; its arguments are then checked by
		/// MatchSingleElement.
		/// </summary>
		public Flowable MatchElementExpression(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) Symbols.z167783)) != null)
			{
				return MatchSingleElement(((Compound) exp).cdr, cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Requires exactly two arguments, the first equalp to the z167905 binding made by
		/// MatchArgumentPair. The second argument is not inspected, and success returns the frame
		/// unchanged.
		/// </summary>
		public Flowable MatchSingleElement(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
		                               Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!(exp.Length() != 2))
			{
				if ((!cframe.getBinding(Symbols.z167905).firstValue().equalp(((Sexp) exp.car))))
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				
				return cframe;
			}
			
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Case 12 continuation on the TestRuleSatisfiable result. A symbolic value throws
		/// UnknownErrorException, and any non-FALSE value is returned as it is. Only FALSE tries
		/// the fallback: when z167899 is non-FALSE, z167785 must accept m67852 against the z167827
		/// result, and then CheckGoalSatisfied decides. The outcome goes through NegateCondition
		/// via case 9 of call.
		/// </summary>
		public Flowable ReduceCondition(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			if (arg.symbolicP())
			{
				throw new UnknownErrorException("Condition not reducible to constant");
			} //if
			
			if (arg == Globals.FALSE)
			{
				Flowable condition;
				if (env.lookupVariable(Symbols.z167899).getHead() != Globals.FALSE)
				{
					Flowable test = env.lookupVariable(Symbols.z167785);
					Flowable target = env.lookupVariable(Symbols.m67852);
					Flowable builder = env.lookupVariable(Symbols.z167827);
					// The one-element list (WebItemAtom) is built on first use and cached in
					// SexpConstants.CachedCompoundSix. CheckGoalSatisfied reads and fills the same
					// cache.
					Compound builderArgs = SexpConstants.CachedCompoundSix;
					if (builderArgs == null)
					{
						builderArgs = new Compound((Sexp) SexpConstants.WebItemAtom, (Compound) Compound.nil);
						SexpConstants.CachedCompoundSix = builderArgs;
					}
					// The conditional returns FALSE before calling CheckGoalSatisfied when the
					// z167785 test is FALSE, so the goal is only built when that test passes.
					condition = test.apply(target.crossCons(builder.apply(builderArgs, null, globals).crossCons(Compound.nil)), null, globals).getHead() == Globals.FALSE ? Globals.FALSE : CheckGoalSatisfied(env, globals);
				}
				else
				{
					condition = Globals.FALSE;
				}
				// When z167899 is FALSE, condition is Globals.FALSE, and that value still goes
				// through case 9.
				return condition.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 9, new Object[]{env, globals}));
			}
			else
			{
				return arg;
			}
		}
		
		/// <summary>
		/// Applies m67884 to (WebItemAtom) and takes the head as the goal. It reports Globals.TRUE
		/// if MatchGoalHead finds at least one match from an empty frame, and FALSE otherwise.
		/// </summary>
		public Flowable CheckGoalSatisfied(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Flowable goalBuilder = env.lookupVariable(Symbols.m67884);
			Compound builderArgs = SexpConstants.CachedCompoundSix;
			if (builderArgs == null)
			{
				builderArgs = new Compound((Sexp) SexpConstants.WebItemAtom, (Compound) Compound.nil);
				SexpConstants.CachedCompoundSix = builderArgs;
			}
			Sexp goal = goalBuilder.apply(builderArgs, null, globals).getHead();
			
			Zenletia.Kablok.Runtime.evaluator.environments.Frame seed = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ((MatchGoalHead(goal, seed, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				return Globals.TRUE;
			}
			else
			{
				return Globals.FALSE;
			}
		}
		
		/// <summary>
		/// The goal must be a z167839 form. The accepted shape is a first argument, bound to
		/// m67896, followed by a z167893 form whose first element equals EnumAtom, with any further
		/// arguments after it.
		/// </summary>
		public Flowable MatchGoalHead(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) Symbols.z167839)) != null)
			{
				return MatchGoalArguments(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		public Flowable MatchGoalArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
		                               Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			} //if
			else
			{
				cframe =cframe.addBinding(new  Binding(Symbols.m67896, exp.car));
				exp = (Compound) exp.cdr;
			} //else
			
			// Fewer than two arguments fails here. Arguments after the second are bound as a
			// segment by case 8 of call on each frame the second argument produces.
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			
			return MatchGoalElement(((Sexp) exp.car), cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 8, new Object[]{((Sexp) exp.cdr), env, globals}));
		}
		
		/// <summary>
		/// Binds z167895 to the arguments after the second, as a segment running to the end; this
		/// always succeeds.
		/// </summary>
		public Flowable MatchGoalSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindGoalSegment(exp, exp, cframe, env, globals);
		}
		
		public Flowable BindGoalSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
		                                Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(Symbols.z167895, (new SegmentAtom(exp, ((Compound) Compound.nil)))));
		}
		
		/// <summary>
		/// The second goal argument must be a z167893 form.
		/// </summary>
		public Flowable MatchGoalElement(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) Symbols.z167893)) != null)
			{
				return MatchGoalElements(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Its first argument must be equalp to EnumAtom. Whatever follows is bound to z167889 by
		/// BindGoalRemainder, so an empty remainder still succeeds.
		/// </summary>
		public Flowable MatchGoalElements(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
		                                Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!( exp == Compound.nil || (!((Sexp) exp.car).equalp((Sexp) SexpConstants.EnumAtom)) ) )
			{
				exp = (Compound) exp.cdr;
			}
			else
			{
				return  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			
			return BindGoalRemainder(exp, ((Compound) exp), cframe, env, globals);
		}
		
		public Flowable BindGoalRemainder(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
		                               Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(Symbols.z167889, (new SegmentAtom(exp, ((Compound) Compound.nil)))));
		}
		
		/// <summary>
		/// Final step of the ReduceCondition chain (case 9). It throws on a symbolic value and
		/// otherwise returns arg unchanged, FALSE included.
		/// </summary>
		public Flowable NegateCondition(Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (arg.symbolicP())
			{
				throw new UnknownErrorException("Condition not reducible to constant");
			} //if
			if (arg == Globals.FALSE)
			{
				return Globals.FALSE;
			}
			return arg;
		}
		
		/// <summary>
		/// Body of closure 3, run in env extended with a matched frame. It first defines z167869 as
		/// z167851 applied to m67852 and forces it, because the returned expression reads z167869.
		/// </summary>
		public Flowable AssertAndQueryFacts(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			((Sexp) env.defineVariable(Symbols.z167869, env.lookupVariable(Symbols.z167851).apply(env.lookupVariable(Symbols.m67852).crossCons(Compound.nil), null, globals))).forceAllSolutions();
			// Rewrites m67848 through m67872 with UnderscoreAtom, then z167871 with
			// UnderscoreCharAtom, then m67870. The write is forced here so the next step reads the
			// new value.
			env.setVariable(Symbols.m67848, env.lookupVariable(Symbols.m67870).apply(env.lookupVariable(Symbols.z167871).apply(env.lookupVariable(Symbols.m67872).apply(env.lookupVariable(Symbols.m67848).crossCons(((Sexp) SexpConstants.UnderscoreAtom).crossCons(Compound.nil)), null, globals).crossCons(((Sexp) SexpConstants.UnderscoreCharAtom).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals)).forceAllSolutions();
			// The result is z167875 applied to z167681 of two values: the m67850 result on z167869
			// and the z167677 result on the rewritten m67848.
			return env.lookupVariable(Symbols.z167875).apply(env.lookupVariable(Symbols.z167681).apply(env.lookupVariable(Symbols.m67850).apply(env.lookupVariable(Symbols.z167869).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(Symbols.z167677).apply(env.lookupVariable(Symbols.m67848).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals);
		}
		
		/// <summary>
		/// Matcher for closure 2, with the same two-argument shape as EvaluateConjunction but
		/// guarded by CheckDisjunctionBranches. The second argument is bound to m67848 by case 6 of
		/// call.
		/// </summary>
		public Flowable EvaluateDisjunction(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			Zenletia.Kablok.Runtime.evaluator.environments.Frame seed = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return ProcessDisjunctionResult(MatchDisjunctionHead(((Sexp) exp.car), seed, env, globals), env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 6, new Object[]{((Sexp) exp.cdr), env, globals}));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Binds m67848 to the single remaining argument; no remaining argument, or several, fails.
		/// </summary>
		public Flowable MatchDisjunctionFirst(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((! (exp == Compound.nil || ( ((Compound) exp.cdr) != Compound.nil) ) ) )
			{
				cframe = cframe.addBinding(new Binding(Symbols.m67848, ((Sexp) exp.car)));
				return cframe;
			}
			else
			{
				return  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Same filtering as ProcessMatchResult, but with CheckDisjunctionBranches as the guard.
		/// Case 5 of call keeps the frame once per non-FALSE element of a longer guard stream.
		/// </summary>
		public Flowable ProcessDisjunctionResult(Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else
			{
				Flowable result = null;
				result = CheckDisjunctionBranches(env.adjoin(((Frame) matchresult)), globals);
				if (result == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				} //if
				else
				{
					if (result.isSingletonStream())
					{
						if ( result != Globals.FALSE)
						{
							result = ((Flowable) matchresult);
						}
						else
						{
							result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
						}
					}
					else
					{
						result = result.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 5, new Object[]{matchresult}));
					} //else
				} //else
				return result;
			} //else
		}
		
		/// <summary>
		/// Returns Globals.TRUE only when four tests line up: z167861 and m67860 both accept
		/// m67852; z167785 gives non-FALSE for the z167859 result against z167693; and z167785
		/// gives FALSE for the m67778 result against m67858. Every other combination gives
		/// Globals.FALSE, and each test runs only if the one before it passed.
		/// </summary>
		public Flowable CheckDisjunctionBranches(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Flowable result;
			
			if (env.lookupVariable(Symbols.z167861).apply(env.lookupVariable(Symbols.m67852).crossCons(Compound.nil), null, globals).getHead() != Globals.FALSE)
			{
				if (env.lookupVariable(Symbols.m67860).apply(env.lookupVariable(Symbols.m67852).crossCons(Compound.nil), null, globals).getHead() != Globals.FALSE)
				{
					if (env.lookupVariable(Symbols.z167785).apply(env.lookupVariable(Symbols.z167859).apply(MUtils.the_sexecuting(Symbols.z167823, env.lookupVariable(Symbols.m67768)).apply(env.lookupVariable(Symbols.m67852).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(Symbols.z167693).crossCons(Compound.nil)), null, globals).getHead() != Globals.FALSE)
					{
						if (env.lookupVariable(Symbols.z167785).apply(env.lookupVariable(Symbols.m67778).apply(MUtils.the_sexecuting(Symbols.z167823, env.lookupVariable(Symbols.m67768)).apply(env.lookupVariable(Symbols.m67852).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(Symbols.m67858).crossCons(Compound.nil)), null, globals).getHead() != Globals.FALSE)
						{
							result = Globals.FALSE;
						} //if
						else
						{
							result = Globals.TRUE;
						} //else
					}
					else
					{
						result = Globals.FALSE;
					} //else
				}
				else
				{
					result = Globals.FALSE;
				} //else
			}
			else
			{
				result = Globals.FALSE;
			} //else
			return result;
		}
		
		/// <summary>
		/// Same type check as MatchFirstArgument: binds m67852 to exp when it is of type z167857,
		/// and otherwise fails.
		/// </summary>
		public Flowable MatchDisjunctionHead(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (AMHelper.isType(Symbols.z167857, exp, env, globals))
			{
				cframe = cframe.addBinding(new Binding(Symbols.m67852, ((Sexp) exp)));
			} //if
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			} //else
			return cframe;
		}
		
		/// <summary>
		/// Body of closure 2: applies z167851 to m67852 and returns m67850 applied to that result.
		/// </summary>
		public Flowable ComputeSolutionSet(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(Symbols.m67850).apply(env.lookupVariable(Symbols.z167851).apply(env.lookupVariable(Symbols.m67852).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals);
		}
		
		/// <summary>
		/// Matcher for closure 1: needs exactly two arguments, ignores the first, and binds m67848
		/// to the second in a fresh frame, with no guard.
		/// </summary>
		public Flowable MatchPairArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame seed = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!(exp.Length() != 2))
			{
				exp = (Compound) exp.cdr;
				seed = seed.addBinding(new Binding(Symbols.m67848, exp.car));
				return seed;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Body of closure 1: always returns Compound.nil, whatever the frame holds.
		/// </summary>
		public Flowable EmptyList(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
		}
		
		/// <summary>
		/// Matcher for closure 0: exactly one argument, which must be a z167839 form with exactly
		/// three arguments.
		/// </summary>
		public Flowable EvaluateSingleGoal(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame seed = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!( exp == Compound.nil || (exp.cdr != Compound.nil) ) )
			{
				return MatchGoalExpression(((Sexp) exp.car), seed, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		public Flowable MatchGoalExpression(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) Symbols.z167839)) != null)
			{
				return BindThreeArguments(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Binds the three arguments in order to z167819, m67820 and z167821; any other count
		/// fails.
		/// </summary>
		public Flowable BindThreeArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			if (exp.Length() == 3)
			{
				cframe = cframe.addBinding(new Binding(Symbols.z167819, ((Sexp) exp.car)));
				exp = (Compound) exp.cdr;
				cframe = cframe.addBinding(new Binding(Symbols.m67820, ((Sexp) exp.car)));
				exp = (Compound) exp.cdr;
				cframe = cframe.addBinding(new Binding(Symbols.z167821, ((Sexp) exp.car)));
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Body of closure 0. It copies the three matched arguments into m67716, z167717 and
		/// m67718, picks a value for z167701 from a chain of z167785 tests, and may rewrite z167717
		/// from z167701. It may also run StoreExecutionResult, and finally sets z167719 to z167839
		/// applied to m67716, z167717 and m67718, returning what setVariable returns.
		/// </summary>
		public Flowable ResolveBoundArguments(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			// Each setVariable is forced at once because the later steps read these variables
			// back.
			env.setVariable(Symbols.m67716, env.lookupVariable(Symbols.z167819)).forceAllSolutions();
			env.setVariable(Symbols.z167717, env.lookupVariable(Symbols.m67820)).forceAllSolutions();
			env.setVariable(Symbols.m67718, env.lookupVariable(Symbols.z167821)).forceAllSolutions();
			
			// headTest compares m67716 with the m67830 result. Case 3 of call falls back to
			// comparing m67716 with the m67786 result when the first test is FALSE, so this branch
			// is taken if either test is non-FALSE.
			Flowable headTest = env.lookupVariable(Symbols.z167785).apply(env.lookupVariable(Symbols.m67716).crossCons(env.lookupVariable(Symbols.m67830).apply((Compound) Compound.nil, null, globals).crossCons(Compound.nil)), null, globals);
			Flowable resolved;
			if (headTest.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, new Object[]{env, globals})).getHead() != Globals.FALSE)
			{
				// In that case z167701 takes the current z167693 value.
				resolved = env.lookupVariable(Symbols.z167693);
			}
			else
			{
				// Otherwise bodyTest compares z167717 with z167827 of z167693. Case 1 falls back
				// to m67782 of z167693 and m67826 when that comparison is FALSE.
				Flowable bodyTest = env.lookupVariable(Symbols.z167785).apply(env.lookupVariable(Symbols.z167717).crossCons(env.lookupVariable(Symbols.z167827).apply(env.lookupVariable(Symbols.z167693).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);
				if (bodyTest.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new Object[]{env, globals})).getHead() == Globals.FALSE)
				{
					// If both bodyTest steps give FALSE, z167701 becomes Globals.FALSE.
					resolved = Globals.FALSE;
				}
				else if (env.lookupVariable(Symbols.z167785).apply(env.lookupVariable(Symbols.m67716).crossCons(MUtils.the_sexecuting(Symbols.z167823, env.lookupVariable(Symbols.m67768)).apply(env.lookupVariable(Symbols.z167717).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).getHead() == Globals.FALSE)
				{
					// When z167785 gives FALSE for m67716 against the z167823 executor's result on
					// z167717, z167701 is built by m67780 from m67716, DotAtom and z167693;
					// otherwise it is m67716 itself.
					resolved = env.lookupVariable(Symbols.m67780).apply(env.lookupVariable(Symbols.m67716).crossCons(((Sexp) SexpConstants.DotAtom).crossCons(env.lookupVariable(Symbols.z167693).crossCons(Compound.nil))), null, globals);
				}
				else
				{
					resolved = env.lookupVariable(Symbols.m67716);
				}
			}
			env.setVariable(Symbols.z167701, resolved).forceAllSolutions();
			
			// kindTest is non-FALSE only when z167835 and then m67834 both accept z167701. m67834
			// is not applied when z167835 gives FALSE.
			Flowable kindTest = env.lookupVariable(Symbols.z167835).apply(env.lookupVariable(Symbols.z167701).crossCons(Compound.nil), null, globals).getHead() == Globals.FALSE ? Globals.FALSE : env.lookupVariable(Symbols.m67834).apply(env.lookupVariable(Symbols.z167701).crossCons(Compound.nil), null, globals);
			if (kindTest.getHead() != Globals.FALSE)
			{
				// z167717 becomes m67832 of z167701 when z167833 accepts it, and z167831 of
				// z167701 otherwise. The final z167839 form and StoreExecutionResult both see this
				// new value.
				env.setVariable(Symbols.z167717, env.lookupVariable(Symbols.z167833).apply(env.lookupVariable(Symbols.z167701).crossCons(Compound.nil), null, globals).getHead() == Globals.FALSE ? env.lookupVariable(Symbols.z167831).apply(env.lookupVariable(Symbols.z167701).crossCons(Compound.nil), null, globals) : env.lookupVariable(Symbols.m67832).apply(env.lookupVariable(Symbols.z167701).crossCons(Compound.nil), null, globals)).forceAllSolutions();
			}
			
			// m67714 works as a once-only flag: StoreExecutionResult sets it to TRUE, so later
			// runs that read it as TRUE skip the update of z167693.
			if (env.lookupVariable(Symbols.m67714).getHead() == Globals.FALSE)
			{
				StoreExecutionResult(env, globals).forceAllSolutions();
			}
			return env.setVariable(Symbols.z167719, env.lookupVariable(Symbols.z167839).apply(env.lookupVariable(Symbols.m67716).crossCons(env.lookupVariable(Symbols.z167717).crossCons(env.lookupVariable(Symbols.m67718).crossCons(Compound.nil))), null, globals));
		}
		
		/// <summary>
		/// Replaces z167693 with the z167837 executor from m67838 applied to z167717, z167701, the
		/// old z167693 and z167707. That write is forced before m67714 is set to Globals.TRUE.
		/// </summary>
		public Flowable StoreExecutionResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			env.setVariable(Symbols.z167693, MUtils.the_sexecuting(Symbols.z167837, env.lookupVariable(Symbols.m67838)).apply(env.lookupVariable(Symbols.z167717).crossCons(env.lookupVariable(Symbols.z167701).crossCons(env.lookupVariable(Symbols.z167693).crossCons(env.lookupVariable(Symbols.z167707).crossCons(Compound.nil)))), null, globals)).forceAllSolutions();
			
			return env.setVariable(Symbols.m67714, Globals.TRUE);
		}
		
		/// <summary>
		/// Case 3 continuation for headTest. It throws on a symbolic value and returns any
		/// non-FALSE value unchanged. On FALSE it compares m67716 with the m67786 result and passes
		/// that through FalsifyOperand via case 2.
		/// </summary>
		public Flowable ReduceFirstOperand(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			if (arg.symbolicP())
			{
				throw new UnknownErrorException("Condition not reducible to constant");
			} //if
			if (arg == Globals.FALSE)
			{
				return 	env.lookupVariable(Symbols.z167785).apply(env.lookupVariable(Symbols.m67716).crossCons(env.lookupVariable(Symbols.m67786).apply((Compound) Compound.nil, null, globals).crossCons(Compound.nil)), null, globals).
					flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, new Object[]{env, globals}));
			}
			else
			{
				return arg;
			}
		}
		
		/// <summary>
		/// Ends the headTest chain: throws on a symbolic value and otherwise returns arg as it is.
		/// </summary>
		public Flowable FalsifyOperand(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (arg.symbolicP())
			{
				throw new UnknownErrorException("Condition not reducible to constant");
			} //if
			if (arg == Globals.FALSE)
			{
				return Globals.FALSE;
			} //if
			return arg;
		}
		
		/// <summary>
		/// Case 1 continuation for bodyTest. On FALSE it tries m67782 on z167693 and m67826, then
		/// FalsifyFirstOperand via case 0. A non-FALSE value is returned unchanged, and a symbolic
		/// one throws.
		/// </summary>
		public Flowable ReduceSecondOperand(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			if (arg.symbolicP())
			{
				throw new UnknownErrorException("Condition not reducible to constant");
			} //if
			if (arg == Globals.FALSE)
			{
				return 	env.lookupVariable(Symbols.m67782).apply(env.lookupVariable(Symbols.z167693).crossCons(env.lookupVariable(Symbols.m67826).crossCons(Compound.nil)), null, globals).
					flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new Object[]{env, globals}));
			}
			else
			{
				return arg;
			}
		}
		
		/// <summary>
		/// Ends the bodyTest chain the same way FalsifyOperand ends headTest.
		/// </summary>
		public Flowable FalsifyFirstOperand(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (arg.symbolicP())
			{
				throw new UnknownErrorException("Condition not reducible to constant");
			} //if
			if (arg == Globals.FALSE)
			{
				return Globals.FALSE;
			} //if
			return arg;
		}
		

		/// <summary>
		/// Selects which matcher and body apply runs, 0 to 3. It is set by the constructor and
		/// carried over by getcopy.
		/// </summary>
		public int closureid = 0;

		/// <summary>
		/// Dispatch for every continuation this class builds. The label given to
		/// GenericInternalFunction or GenericPromise selects a case, state holds the values
		/// captured when it was built, and arg is the element being processed. Labels 15, 7 and 4
		/// adjoin the frame at arg's head to this closure's own env; the others take their
		/// environment from state.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable os=null;
			switch (label)
			{
		
			case 15:
				// addjoinresult is a static field of InternalFunction. The adjoined environment is
				// stored there, then read straight back as the body's environment.
				Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Frame)(object)arg.getHead());
				os = AssertAndQueryFacts(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals) state[0]));
				break;
				
			case 14:
				os = BindSingleVariable(((Compound) state[0]), ((Frame)(object) arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[2]));
				break;
				
			case 13:
				
				// Keeps the captured match frame for a non-FALSE guard element, and returns the
				// empty stream for FALSE.
				if (arg != Globals.FALSE)
				{
					os = (Flowable) state[0];
				} //if
				else
				{
					return KStream.theEmptyStream;
				} //else
				break;
				
			case 12:
				os = ReduceCondition(arg, ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[0]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[1]));
				break;
				
			case 11:
				// Resumes the segment search one element past the previous hit, with the original
				// segment start and the frame saved before z167919 was bound.
				os = MatchSegmentSequence(((Compound) ((Compound) state[0]).cdr), ((Compound) state[1]), ((Frame) state[2]), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[4]));
				break;
				
			case 10:
				os = MatchSegmentStart(((Compound) state[0]), ((Frame)(object) arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[2]));
				break;
				
			case 9:
				os = NegateCondition(arg, ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[0]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[1]));
				break;
				
			case 8:
				os = MatchGoalSegment(((Compound) state[0]), ((Frame)(object) arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[2]));
				break;
				
			case 7:
				Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Frame)(object)arg.getHead());
				os = ComputeSolutionSet(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals) state[0]));
				break;
				
			case 6:
				os = MatchDisjunctionFirst(((Compound) state[0]), ((Frame)(object) arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[2]));
				break;
				
			case 5:
				
				if (arg != Globals.FALSE)
				{
					os = (Flowable) state[0];
				} //if
				else
				{
					return KStream.theEmptyStream;
				} //else
				break;
				
			case 4:
				Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Frame)(object)arg.getHead());
				os = ResolveBoundArguments(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals) state[0]));
				break;
				
			case 3:
				os = ReduceFirstOperand(arg, ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[0]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[1]));
				break;
				
			case 2:
				os = FalsifyOperand(arg, ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[0]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[1]));
				break;
				
			case 1:
				os = ReduceSecondOperand(arg, ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[0]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[1]));
				break;
				
			case 0:
				os = FalsifyFirstOperand(arg, ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[0]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[1]));
				break;
				
			}			
			return os;
		}
		
		/// <summary>
		/// Only cid and env are kept; the globals argument is not stored, so getcopy can pass null.
		/// </summary>
		public QueryClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals):base(env)
		{
			this.closureid = cid;
		}

		/// <summary>
		/// Runs the matcher chosen by closureid on args, then the body on the frames it produced.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable resv=null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmpparams=null;

			switch (this.closureid)
			{
		
			case 3:
				tmpparams = EvaluateConjunction(args, env, globals);
				if (tmpparams != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					if (exp != Symbols.m67636)
					{
						// When exp is not Symbols.m67636, only the head frame is used and the body
						// runs once.
						resv = AssertAndQueryFacts(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object) tmpparams.getHead()), globals);
					}
					else
					{
						// When exp is Symbols.m67636, the body is flatmapped over every matched
						// frame through case 15 of call; cases 7 and 4 do the same for closures 2
						// and 0.
						resv = tmpparams.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 15, new Object[]{globals}));
					}
				}
				break;
				
			case 2:
				tmpparams = EvaluateDisjunction(args, env, globals);
				if (tmpparams != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					if (exp != Symbols.m67636)
					{
						resv = ComputeSolutionSet(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object) tmpparams.getHead()), globals);
					}
					else
					{
						resv = tmpparams.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 7, new Object[]{globals}));
					}
				}
				break;
				
			case 1:
				tmpparams = MatchPairArguments(args, env, globals);
				if (tmpparams != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					// Closure 1 always runs its body on its single frame, whatever exp is.
					resv = EmptyList(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object) tmpparams.getHead()), globals);
				}
				break;
				
				
			case 0:
				tmpparams = EvaluateSingleGoal(args, env, globals);
				if (tmpparams != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					if (exp != Symbols.m67636)
					{
						resv = ResolveBoundArguments(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object) tmpparams.getHead()), globals);
					}
					else
					{
						resv = tmpparams.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 4, new Object[]{globals}));
					}
				}
				break;
				
				
			}
			// A failed match returns the empty stream in m67636 mode, returns exp itself when it
			// is a SymbolAtom, and otherwise throws OutOfTheLanguageException. A closureid outside
			// 0 to 3 leaves tmpparams and resv null, so null is returned.
			if (tmpparams == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				if (exp == Symbols.m67636)
				{
					resv = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else
				{
					if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
					{
						resv=exp;
					}
					else
					{
						throw new OutOfTheLanguageException(exp);
					}
				}
			}
			return resv;
		}
		
		/// <summary>
		/// Makes a new closure with the same closureid, bound to the given environment; nothing
		/// else is carried over.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new QueryClosure(this.closureid, env, null);
		}
		
		
	}
}
