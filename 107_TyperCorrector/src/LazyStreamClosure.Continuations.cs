/*
 * Dispatches continuations: each GenericInternalFunction built with this closure, a label and a
 * state array calls back into call when a stream step yields a value, and the label picks which
 * step resumes. The state array holds values captured when that continuation was made, in a fixed
 * order per label, so the casts here must match what its creator stored. Most labels pass arg as
 * the next Frame, with the captured Compound, Environment and Globals, to a named step. Others
 * extend an environment, move to a list's cdr, or filter frames by a sub-query's answers.
 * KStream.theEmptyStream stands for no answer.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace TyperCorrector
{
	public partial class LazyStreamClosure: ClosureAtom
	{
		/// <summary>
		/// Resumes the computation chosen by label; arg is the value just produced upstream,
		/// usually a Frame, and state is whatever the continuation captured for that label.
		/// </summary>
		override
		public Flowable call(int label, Object[] state, Sexp arg)
		{
			// Stays null if label matches no case, so an unknown label returns null instead of
			// throwing.
			Flowable itsResult = null;
			switch(label)
			{
			// Here arg is a compound whose head is a Frame; this closure's own env, not a captured
			// one, is extended with it. The result goes into the static
			// InternalFunction.addjoinresult, which labels 61, 42 and 16 overwrite in the same
			// way, before it is passed on with Globals from state[0].
			case 80:InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
				itsResult = InitializeMatcher(InternalFunction.addjoinresult,(Globals)state[0]);
				break;
			// Shape used by many labels: state holds [Compound, Environment, Globals] and arg
			// supplies the Frame, so the captured environment, not env, carries on.
			case 79:itsResult = EvaluateSoleElement((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
				break;
			// Here arg is ignored: the frame comes from state[2], and the step moves to the cdr of
			// the captured list, so for state[0] = (a b c) EvaluateSegments receives (b c).
			case 78:itsResult = EvaluateSegments(((Compound)state[0]).cdr,(Compound)state[1],(Frame)state[2],(Environment)state[3],(Globals)state[4]);
				break;
			case 77:itsResult = EvaluateSegmentBindings((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
				break;
			case 76:itsResult = EvaluateArgumentList((Compound)state[0],(Compound)state[1],(Frame)arg,(Environment)state[2],(Globals)state[3]);
				break;
			case 75:itsResult = EvaluateClauseList(((Compound)state[0]).cdr,(Compound)state[1],(Frame)state[2],(Environment)state[3],(Globals)state[4]);
				break;
			case 74:itsResult = BindRestSegment((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
				break;
			// Sub-query filter: the captured environment in state[0] is extended with the incoming
			// frame and the query runs in it; the frame survives only if the query answers with
			// something other than FALSE.
			case 73:Flowable thePSubQueryResult_7_11 = null;
					thePSubQueryResult_7_11 = EvaluateEnvironmentVariable(((Environment)state[0]).adjoin((Frame)arg),(Globals)state[1]);
					// A reference comparison against the shared empty-stream instance; an empty
					// result drops the frame.
					if(thePSubQueryResult_7_11 == KStream.theEmptyStream)
					{
						itsResult = KStream.theEmptyStream;
					}
					else if (thePSubQueryResult_7_11.isSingletonStream())
					{
						// A singleton stream is compared directly with Globals.FALSE, so a single
						// answer is the stream object itself. Any non-FALSE answer returns arg at
						// once, bypassing the break and the final return.
						if (thePSubQueryResult_7_11 != Globals.FALSE) return arg;
						itsResult = KStream.theEmptyStream;
					}
					else
					{
						// Several answers are examined one at a time through label 72, which keeps
						// the frame only for non-FALSE elements. The frame is
						// captured in the state array so label 72 can hand it back.
						return thePSubQueryResult_7_11.flatmap(new GenericInternalFunction(this,72,new Object[]{arg}));
					}
					// Reached only on the empty or FALSE paths, where itsResult is the empty
					// stream.
					break;
			// Labels 72, 53, 32 and 7 receive one element of a sub-query stream: FALSE becomes the
			// empty stream, anything else yields the captured frame from state[0].
			case 72:if(arg != Globals.FALSE)
					{
						// The frame stored by label 73 in state[0] is returned as the single
						// answer for this element.
						itsResult = (Flowable)state[0];
					}
					else return KStream.theEmptyStream;
				break;
			// Condition-reduction labels such as 71, 70, 69, 66 and 65 pass arg through uncast,
			// with state holding [Environment, Globals].
			case 71:itsResult = EvaluateTestCondition(arg,(Environment)state[0],(Globals)state[1]);
				break;
			case 70:itsResult = EvaluateCondition(arg,(Environment)state[0],(Globals)state[1]);
				break;
			case 69:itsResult = ReduceConstantCondition2(arg,(Environment)state[0],(Globals)state[1]);
				break;
			case 68:itsResult = EvaluateSegmentBody((Compound)state[0],(Compound)state[1],(Frame)arg,(Environment)state[2],(Globals)state[3]);
				break;
			// As with 27, the frame comes from state[2] and the walk continues on the cdr of
			// state[0].
			case 67:itsResult = MatchSegmentLoop(((Compound)state[0]).cdr,(Compound)state[1],(Frame)state[2],(Environment)state[3],(Globals)state[4]);
				break;
			case 66:itsResult = ReduceConditional(arg,(Environment)state[0],(Globals)state[1]);
				break;
			case 65:itsResult = ReduceConstantCondition(arg,(Environment)state[0],(Globals)state[1]);
				break;
			// Label 64 forwards four captured values and ignores arg completely.
			case 64:itsResult = MatchExpression((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]);
				break;
			case 63:itsResult = ReduceOrCondition(arg,(Environment)state[0],(Globals)state[1]);
				break;
			case 62:itsResult = FoldOrCondition(arg,(Environment)state[0],(Globals)state[1]);
				break;
			case 61:InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
				itsResult = EvaluateMatchForm(InternalFunction.addjoinresult,(Globals)state[0]);
				break;
			case 60:itsResult = EvaluateSingleExpression((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
				break;
			case 59:itsResult = EvaluateBodyForms(((Compound)state[0]).cdr,(Compound)state[1],(Frame)state[2],(Environment)state[3],(Globals)state[4]);
				break;
			case 58:itsResult = EvaluateSegmentBody((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
				break;
			case 57:itsResult = EvaluateArgumentSequence((Compound)state[0],(Compound)state[1],(Frame)arg,(Environment)state[2],(Globals)state[3]);
				break;
			case 56:itsResult = EvaluateTailSequence(((Compound)state[0]).cdr,(Compound)state[1],(Frame)state[2],(Environment)state[3],(Globals)state[4]);
				break;
			case 55:itsResult = BindPairSegment((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
				break;
			// Same filter as label 73, running EvaluateLookupResult; answers that are several
			// values go one by one to label 53 with the frame captured.
			case 54:Flowable thePSubQueryResult_11_15 = null;
					thePSubQueryResult_11_15 = EvaluateLookupResult(((Environment)state[0]).adjoin((Frame)arg),(Globals)state[1]);
					if(thePSubQueryResult_11_15 == KStream.theEmptyStream)
					{
						itsResult = KStream.theEmptyStream;
					}
					else if (thePSubQueryResult_11_15.isSingletonStream())
					{
						if (thePSubQueryResult_11_15 != Globals.FALSE) return arg;
						itsResult = KStream.theEmptyStream;
					}
					else
					{
						return thePSubQueryResult_11_15.flatmap(new GenericInternalFunction(this,53,new Object[]{arg}));
					}
					break;
			// Keeps the frame captured by label 54 when this answer is not FALSE.
			case 53:if(arg != Globals.FALSE)
					{
						itsResult = (Flowable)state[0];
					}
					else return KStream.theEmptyStream;
				break;
			case 52:itsResult = ReduceNegatedCondition(arg,(Environment)state[0],(Globals)state[1]);
				break;
			case 51:itsResult = EvaluateNegatedPair(arg,(Environment)state[0],(Globals)state[1]);
				break;
			case 50:itsResult = FoldNegatedCondition(arg,(Environment)state[0],(Globals)state[1]);
				break;
			case 49:itsResult = EvaluateSegmentSequence((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
				break;
			case 48:itsResult = MatchSegmentPattern((Compound)state[0],(Compound)state[1],(Frame)arg,(Environment)state[2],(Globals)state[3]);
				break;
			case 47:itsResult = MatchNewSegment(((Compound)state[0]).cdr,(Compound)state[1],(Frame)state[2],(Environment)state[3],(Globals)state[4]);
				break;
			case 46:itsResult = BindExpression((Sexp)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
				break;
			case 45:itsResult = MatchEllipsisToken((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]);
				break;
			case 44:itsResult = ReduceTruthValue(arg,(Environment)state[0],(Globals)state[1]);
				break;
			case 43:itsResult = ReduceTruthValueStrict(arg,(Environment)state[0],(Globals)state[1]);
				break;
			// Like 80, 61 and 16: extends this closure's env with the head frame of arg and
			// overwrites the static addjoinresult.
			case 42:InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
				itsResult = RunMatcherProgram(InternalFunction.addjoinresult,(Globals)state[0]);
				break;
			case 41:itsResult = MatchSingleElement((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
				break;
			case 40:itsResult = EvaluateInterleavedSequence(((Compound)state[0]).cdr,(Compound)state[1],(Frame)state[2],(Environment)state[3],(Globals)state[4]);
				break;
			case 39:itsResult = EvaluateFromSegment((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
				break;
			case 38:itsResult = EvaluateInterleavedWithRest(((Compound)state[0]).cdr,(Compound)state[1],(Frame)state[2],(Environment)state[3],(Globals)state[4]);
				break;
			case 37:itsResult = EvaluateSegmentFromStart((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
				break;
			case 36:itsResult = EvaluateCdrInterleaved(((Compound)state[0]).cdr,(Compound)state[1],(Frame)state[2],(Environment)state[3],(Globals)state[4]);
				break;
			case 35:itsResult = EvaluateFromHead((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
				break;
			// Two steps chained: BindValueToFrame runs on the incoming frame, and every frame it
			// yields goes on to label 33. The new state carries this closure's env in place of
			// state[1], so EvaluateMatchedFrame runs in env.
			case 34:itsResult = BindValueToFrame((Sexp)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]).flatmap(new GenericInternalFunction(this,33,new Object[]{(Sexp)state[0],env,(Globals)state[2]}));
				break;
			case 33:itsResult = EvaluateMatchedFrame((Sexp)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
				break;
			// Same element filter as label 72, keeping the frame held in state[0] unless arg is
			// FALSE.
			case 32:if(arg != Globals.FALSE)
					{
						itsResult = (Flowable)state[0];
					}
					else return KStream.theEmptyStream;
				break;
			case 31:itsResult = EvaluateNotFalseCondition(arg,(Environment)state[0],(Globals)state[1]);
				break;
			case 30:itsResult = EvaluateConditionWithCrossCons(arg,(Environment)state[0],(Globals)state[1]);
				break;
			case 29:itsResult = SelectBranchByCondition(arg,(Environment)state[0],(Globals)state[1]);
				break;
			case 28:itsResult = EvaluateFunctorArgs((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]);
				break;
			case 27:itsResult = EvaluateFunctorSequence((Compound)state[0],(Compound)state[1],(Frame)arg,(Environment)state[2],(Globals)state[3]);
				break;
			// Builds a new list with TRUE in place of the captured head: for state[0] = (x y z)
			// MatchHeadBinding receives (TRUE y z) and the incoming frame.
			case 26:itsResult = MatchHeadBinding(new Compound(Globals.TRUE,((Compound)state[0]).cdr),(Frame)arg,(Environment)state[1],(Globals)state[2]);
				break;
			case 25:itsResult = MatchSegmentGreedy(((Compound)state[0]).cdr,(Compound)state[1],(Frame)state[2],(Environment)state[3],(Globals)state[4]);
				break;
			case 24:itsResult = MatchSequenceElements((Compound)state[0],(Compound)state[1],(Frame)arg,(Environment)state[2],(Globals)state[3]);
				break;
			case 23:itsResult = MatchElementSequence((Compound)state[0],(Compound)state[1],(Frame)arg,(Environment)state[2],(Globals)state[3]);
				break;
			case 22:itsResult = MatchElementsWithBinding((Compound)state[0],(Compound)state[1],(Frame)arg,(Environment)state[2],(Globals)state[3]);
				break;
			case 21:itsResult = MatchGroupedElements((Compound)state[0],(Compound)state[1],(Frame)arg,(Environment)state[2],(Globals)state[3]);
				break;
			case 20:itsResult = MatchSegmentAlternatives(((Compound)state[0]).cdr,(Compound)state[1],(Frame)state[2],(Environment)state[3],(Globals)state[4]);
				break;
			case 19:itsResult = BindRawExpression((Sexp)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
				break;
			// Like labels 45 and 0, all four arguments come from state, so the value in arg is not
			// used.
			case 18:itsResult = BindMatchedSymbol((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]);
				break;
			case 17:itsResult = EvaluateAll((Compound)state[0],(Compound)state[1],(Frame)arg,(Environment)state[2],(Globals)state[3]);
				break;
			// Same adjoin pattern as 80, feeding the extended environment to SolvePatternRule.
			case 16:InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
				itsResult = SolvePatternRule(InternalFunction.addjoinresult,(Globals)state[0]);
				break;
			case 15:itsResult = EvaluateSingle((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
				break;
			case 14:itsResult = InterleaveSegments(((Compound)state[0]).cdr,(Compound)state[1],(Frame)state[2],(Environment)state[3],(Globals)state[4]);
				break;
			case 13:itsResult = EvaluateSegments((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
				break;
			case 12:itsResult = CollectSegments(((Compound)state[0]).cdr,(Compound)state[1],(Frame)state[2],(Environment)state[3],(Globals)state[4]);
				break;
			case 11:itsResult = BindRest((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
				break;
			case 10:itsResult = InterleaveArguments(((Compound)state[0]).cdr,(Compound)state[1],(Frame)state[2],(Environment)state[3],(Globals)state[4]);
				break;
			case 9:itsResult = ExpandAll((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
				break;
			// Same filter as label 73, with ApplyEnvironment as the sub-query; answers that are
			// several values go on to label 7.
			case 8:Flowable thePSubQueryResult_37_328 = null;
					thePSubQueryResult_37_328 = ApplyEnvironment(((Environment)state[0]).adjoin((Frame)arg),(Globals)state[1]);
					if(thePSubQueryResult_37_328 == KStream.theEmptyStream)
					{
						itsResult = KStream.theEmptyStream;
					}
					else if (thePSubQueryResult_37_328.isSingletonStream())
					{
						if (thePSubQueryResult_37_328 != Globals.FALSE) return arg;
						itsResult = KStream.theEmptyStream;
					}
					else
					{
						return thePSubQueryResult_37_328.flatmap(new GenericInternalFunction(this,7,new Object[]{arg}));
					}
					break;
			// Keeps the frame captured by label 8 unless this answer is FALSE.
			case 7:if(arg != Globals.FALSE)
					{
						itsResult = (Flowable)state[0];
					}
					else return KStream.theEmptyStream;
				break;
			case 6:itsResult = ReduceCondition(arg,(Environment)state[0],(Globals)state[1]);
				break;
			case 5:itsResult = ReduceAndCondition(arg,(Environment)state[0],(Globals)state[1]);
				break;
			case 4:itsResult = ReduceConstant(arg,(Environment)state[0],(Globals)state[1]);
				break;
			case 3:itsResult = MatchAllSequence((Compound)state[0],(Compound)state[1],(Frame)arg,(Environment)state[2],(Globals)state[3]);
				break;
			// Moves to the cdr of state[0] and takes the frame from state[2], as the other
			// cdr-advancing labels do.
			case 2:itsResult = MatchSomeSegment(((Compound)state[0]).cdr,(Compound)state[1],(Frame)state[2],(Environment)state[3],(Globals)state[4]);
				break;
			case 1:itsResult = BindNilPattern((Sexp)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
				break;
			case 0:itsResult = BindSymbolPattern((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]);
				break;
			}
			
			// Only cases that fall through to break reach here; the filter cases return early with
			// arg, a flatmapped stream or the empty stream.
			return itsResult;
		}
	}
}
