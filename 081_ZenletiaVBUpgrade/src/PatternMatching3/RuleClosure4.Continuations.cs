/*
 * Implements one closure type of the rule evaluator. An integer id chooses the closure's body, and
 * an integer label chooses the continuation step. apply binds the call arguments into a stream of
 * frames, extends the closure's environment with the first frame and runs the body for that id.
 * Under the call operator, ids 0 and 1 instead map the body over every frame. call is the re-entry
 * point: the continuations built here with GenericInternalFunction (labels 19, 9, 11 and 1) come
 * back through it, and each label unpacks its captured state array and the incoming value. The
 * environment field is shared by apply and by labels 19 and 9, and getcopy rebinds it.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.VBUpgrade.PatternMatching3
{
#pragma warning disable 108,114
	public partial class RuleClosure4 : ClosureAtom
	{
		/// <summary>
		/// Selects which body apply runs; getcopy passes it on unchanged, so a copy keeps the same
		/// behaviour.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// The globals argument is not stored; apply and call receive globals on every invocation
		/// instead.
		/// </summary>
		public RuleClosure4(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) : base(env)
		{
			closureid = cid;
		}
		/// <summary>
		/// Resumes a suspended step. label picks the step, and state holds the values captured when
		/// the continuation was built, in the order each case reads them. arg is the value fed in,
		/// usually a Frame produced by the preceding stream.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			// Stays null if label matches no case, so an unknown label yields null rather than a
			// stream.
			Flowable ret = null; 
			switch (label) {
				// Most cases take the captured pattern or expression from state[0]. The
				// environment and globals follow in the next slots: state[1] and state[2] for
				// one-term steps, state[2] and state[3] for two-term steps.
				case 38: 
					ret = BindHead(((Compound) (state[0])), ((Frame) (object) (arg)), (Zenletia.Kablok.Runtime.evaluator.environments.Environment) (state[1]), (Globals) (state[2])); 
					break;
				case 37: 
					ret = BindItem(((Sexp) (state[0])), ((Frame) (object) (arg)), (Zenletia.Kablok.Runtime.evaluator.environments.Environment) (state[1]), (Globals) (state[2])); 
					break;
				case 36: 
					ret = ProcessSingle(((Compound) (state[0])), ((Frame) (object) (arg)), (Zenletia.Kablok.Runtime.evaluator.environments.Environment) (state[1]), (Globals) (state[2])); 
					break;
				case 35: 
					ret = CollectRemainingSegment(((Compound) (state[0])), ((Frame) (object) (arg)), (Zenletia.Kablok.Runtime.evaluator.environments.Environment) (state[1]), (Globals) (state[2])); 
					break;
				case 34: 
					ret = EvaluateSegmentBody(((Compound) (state[0])), ((Compound) (state[1])), ((Frame) (object) (arg)), (Zenletia.Kablok.Runtime.evaluator.environments.Environment) (state[2]), (Globals) (state[3])); 
					break;
				case 33: 
					ret = CollectRestSegment(((Compound) (state[0])), ((Frame) (object) (arg)), (Zenletia.Kablok.Runtime.evaluator.environments.Environment) (state[1]), (Globals) (state[2])); 
					break;
				case 32: 
					ret = MatchSegmentSequence(((Compound) (state[0])), ((Compound) (state[1])), ((Frame) (object) (arg)), (Zenletia.Kablok.Runtime.evaluator.environments.Environment) (state[2]), (Globals) (state[3])); 
					break;
				case 31: 
					ret = MatchAllFrom(((Compound) (state[0])), ((Frame) (object) (arg)), (Zenletia.Kablok.Runtime.evaluator.environments.Environment) (state[1]), (Globals) (state[2])); 
					break;
				case 30: 
					ret = MatchHeadSegment(((Compound) (state[0])), ((Frame) (object) (arg)), (Zenletia.Kablok.Runtime.evaluator.environments.Environment) (state[1]), (Globals) (state[2])); 
					break;
				case 29: 
					// Unlike its neighbours, this case ignores arg because the frame was captured
					// in state[2]. It continues with the tail (cdr) of the captured list, so each
					// resumption advances one element.
					ret = EvaluateRestItems(((Compound) (state[0])).cdr, ((Compound) (state[1])), ((Frame) (state[2])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) (state[3])), (Globals) (state[4])); 
					break;
				case 28: 
					ret = EvaluateListSegment(((Compound) (state[0])), ((Frame) (object) (arg)), (Zenletia.Kablok.Runtime.evaluator.environments.Environment) (state[1]), (Globals) (state[2])); 
					break;
				case 27: 
					ret = BindListItem(((Sexp) (state[0])), ((Frame) (object) (arg)), (Zenletia.Kablok.Runtime.evaluator.environments.Environment) (state[1]), (Globals) (state[2])); 
					break;
				case 26: 
					ret = BindListHead(((Compound) (state[0])), ((Frame) (object) (arg)), (Zenletia.Kablok.Runtime.evaluator.environments.Environment) (state[1]), (Globals) (state[2])); 
					break;
				case 25: 
					// Filter continuation: a FALSE value drops the candidate, and any other value
					// lets the captured result through. For example, with state[0] a frame F, an
					// input of FALSE gives the empty stream and anything else gives F.
					if ((Object) arg == (Object) Globals.FALSE)
						return KStream.theEmptyStream;
					return ((Flowable) (state[0]));
				case 24: 
					ret = MatchPairSequence(((Compound) (state[0])), ((Compound) (state[1])), ((Frame) (object) (arg)), (Zenletia.Kablok.Runtime.evaluator.environments.Environment) (state[2]), (Globals) (state[3])); 
					break;
				case 23: 
					ret = MatchPairBody(((Compound) (state[0])), ((Compound) (state[1])), ((Frame) (object) (arg)), (Zenletia.Kablok.Runtime.evaluator.environments.Environment) (state[2]), (Globals) (state[3])); 
					break;
				case 22: 
					ret = MatchCompoundPair(((Compound) (state[0])), ((Compound) (state[1])), ((Frame) (object) (arg)), (Zenletia.Kablok.Runtime.evaluator.environments.Environment) (state[2]), (Globals) (state[3])); 
					break;
				case 21: 
					ret = MatchCompound(((Compound) (state[0])), ((Frame) (object) (arg)), (Zenletia.Kablok.Runtime.evaluator.environments.Environment) (state[1]), (Globals) (state[2])); 
					break;
				case 20: 
					ret = MatchCompoundBody(((Compound) (state[0])), ((Compound) (state[1])), ((Frame) (object) (arg)), (Zenletia.Kablok.Runtime.evaluator.environments.Environment) (state[2]), (Globals) (state[3])); 
					break;
				case 19: 
					// Uses the closure's own env, not a captured one, and takes the head of the
					// incoming stream as the frame. The extended environment is also written to
					// the shared InternalFunction.addjoinresult, where it stays until the next
					// write.
					InternalFunction.addjoinresult = env.adjoin(((Frame) (object) (arg.getHead())));
					ret = BuildResult(InternalFunction.addjoinresult, (Globals) (state[0])); 
					break;
				case 18: 
					ret = BindResultHead(((Compound) (state[0])), ((Frame) (object) (arg)), (Zenletia.Kablok.Runtime.evaluator.environments.Environment) (state[1]), (Globals) (state[2])); 
					break;
				case 17: 
					ret = EvaluateRestTerms(((Compound) (state[0])).cdr, ((Compound) (state[1])), ((Frame) (state[2])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) (state[3])), (Globals) (state[4])); 
					break;
				case 16: 
					ret = BindTermHead(((Compound) (state[0])), ((Frame) (object) (arg)), (Zenletia.Kablok.Runtime.evaluator.environments.Environment) (state[1]), (Globals) (state[2])); 
					break;
				case 15: 
					ret = BindExpression2(((Sexp) (state[0])), ((Frame) (object) (arg)), (Zenletia.Kablok.Runtime.evaluator.environments.Environment) (state[1]), (Globals) (state[2])); 
					break;
				case 14: 
					ret = EvaluateSegment(((Compound) (state[0])), ((Frame) (object) (arg)), (Zenletia.Kablok.Runtime.evaluator.environments.Environment) (state[1]), (Globals) (state[2])); 
					break;
				case 13: 
					ret = EvaluateItems(((Compound) (state[0])), ((Compound) (state[1])), ((Frame) (object) (arg)), (Zenletia.Kablok.Runtime.evaluator.environments.Environment) (state[2]), (Globals) (state[3])); 
					break;
				case 12: 
					// Filters the incoming frame by evaluating in the captured environment
					// extended with that frame.
					Flowable kk = null;
					kk = EvaluateNegation(((Zenletia.Kablok.Runtime.evaluator.environments.Environment) (state[0])).adjoin(((Frame) (object) (arg))), (Globals) (state[1]));
					// No result at all rejects the frame.
					if (kk == KStream.theEmptyStream)
						return KStream.theEmptyStream;
					else if (kk.isSingletonStream())
					{
						// A single result is checked directly without a flatmap, and the frame
						// itself is returned as the surviving value. Several results go through
						// label 11 instead.
						if ((Object) kk != (Object) Globals.FALSE)
							return arg;
						else
							return KStream.theEmptyStream;
					}
					else return kk.flatmap(new GenericInternalFunction(this,11,new object[]{arg}));
				// Per-result step of label 12's flatmap: each result maps to the captured frame or
				// to nothing. A frame therefore appears once for every non-FALSE result.
				case 11: 
					if ((Object) arg == (Object) Globals.FALSE)
						return KStream.theEmptyStream;
					return ((Flowable) (state[0]));
				case 10: 
					ret = BindValue(((Sexp) (state[0])), ((Frame) (object) (arg)), (Zenletia.Kablok.Runtime.evaluator.environments.Environment) (state[1]), (Globals) (state[2])); 
					break;
				case 9: 
					// Same as label 19 but continues with Initialize; the frame is again the head
					// of the incoming stream and the environment is the closure's own.
					InternalFunction.addjoinresult = env.adjoin(((Frame) (object) (arg.getHead())));
					ret = Initialize(InternalFunction.addjoinresult, (Globals) (state[0])); 
					break;
				case 8: 
					ret = BindHead2(((Compound) (state[0])), ((Frame) (object) (arg)), (Zenletia.Kablok.Runtime.evaluator.environments.Environment) (state[1]), (Globals) (state[2])); 
					break;
				case 7: 
					// Like labels 29 and 17, this step resumes from captured state only and moves
					// to the cdr of the captured list.
					ret = EvaluateInterleaved(((Compound) (state[0])).cdr, ((Compound) (state[1])), ((Frame) (state[2])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) (state[3])), (Globals) (state[4])); 
					break;
				case 6: 
					ret = BindRest(((Compound) (state[0])), ((Frame) (object) (arg)), (Zenletia.Kablok.Runtime.evaluator.environments.Environment) (state[1]), (Globals) (state[2])); 
					break;
				case 5: 
					ret = BindLiteral(((Sexp) (state[0])), ((Frame) (object) (arg)), (Zenletia.Kablok.Runtime.evaluator.environments.Environment) (state[1]), (Globals) (state[2])); 
					break;
				case 4: 
					ret = EvaluateAll(((Compound) (state[0])), ((Frame) (object) (arg)), (Zenletia.Kablok.Runtime.evaluator.environments.Environment) (state[1]), (Globals) (state[2])); 
					break;
				case 3: 
					ret = MatchRepeated(((Compound) (state[0])), ((Compound) (state[1])), ((Frame) (object) (arg)), (Zenletia.Kablok.Runtime.evaluator.environments.Environment) (state[2]), (Globals) (state[3])); 
					break;
				case 2: 
					// Same filter scheme as label 12, with RunPatternSearch as the test and label
					// 1 as the per-result continuation.
					Flowable kkk = null;
					kkk = RunPatternSearch(((Zenletia.Kablok.Runtime.evaluator.environments.Environment) (state[0])).adjoin(((Frame) (object) (arg))), (Globals) (state[1]));
					if (kkk == KStream.theEmptyStream)
						return KStream.theEmptyStream;
					else if (kkk.isSingletonStream())
					{
						if ((Object) kkk != (Object) Globals.FALSE)
							return arg;
						else
							return KStream.theEmptyStream;
					}
					else return kkk.flatmap(new GenericInternalFunction(this,1,new object[]{arg}));
				// Per-result step of label 2's flatmap, identical in shape to labels 11 and 25.
				case 1: 
					if ((Object) arg == (Object) Globals.FALSE)
						return KStream.theEmptyStream;
					return ((Flowable) (state[0]));
				case 0: 
					ret = BindExpression(((Sexp) (state[0])), ((Frame) (object) (arg)), (Zenletia.Kablok.Runtime.evaluator.environments.Environment) (state[1]), (Globals) (state[2])); 
					break;
			}
			// Reached only by cases that set ret; the filter cases return directly.
			return ret;
		}
		/// <summary>
		/// Applies the closure. args are the call arguments, and exp is either the call-operator
		/// marker or the expression to fall back on when binding fails.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			// Holds the frames produced by binding; it stays null when closureid matches no case,
			// which skips the fallback below.
			Flowable k = null;
			switch (closureid)
			{
				// For ids 6, 5, 3, 4 and 2 only the first binding frame is used, even if the
				// binder produced more.
				case 6: 
					k = BindSingle(args, env, globals);
					if (k != KStream.theEmptyStream)
						result = Execute(env.adjoin(((Frame) (object) (k.getHead()))), globals);
					break;
				case 5: 
					k = BindSingleTerm(args, env, globals);
					if (k != KStream.theEmptyStream)
						result = RunQuery(env.adjoin(((Frame) (object) (k.getHead()))), globals);
					break;
				case 3: 
					k = MatchSingletonFrame(args, env, globals);
					if (k != KStream.theEmptyStream)
						result = RunIterativeMatch(env.adjoin(((Frame) (object) (k.getHead()))), globals);
					break;
				case 4: 
					k = BindPair(args, env, globals);
					if (k != KStream.theEmptyStream)
						result = Run(env.adjoin(((Frame) (object) (k.getHead()))), globals);
					break;
				case 2: 
					k = BuildThreePartFrame(args, env, globals);
					if (k != KStream.theEmptyStream)
						result = ExecuteJoinPipeline(env.adjoin(((Frame) (object) (k.getHead()))), globals);
					break;
				case 1: 
					k = BindResultArgs(args, env, globals);
					if (k != KStream.theEmptyStream)
					{
						// Outside the call operator only the head frame is used. Under it, every
						// binding frame runs through label 19, giving one result per frame.
						if ((Object) exp != (Object) ParserSymbols.Callxoperator)
							result = BuildResult(env.adjoin(((Frame) (object) (k.getHead()))), globals);
						else result = k.flatmap(new GenericInternalFunction(this,19,new object[]{globals}));
					}
					break;
				case 0: 
					k = EvaluateBothSides(args, env, globals);
					if (k != KStream.theEmptyStream)
					{
						// Same split as id 1, with label 9 continuing into Initialize.
						if ((Object) exp != (Object) ParserSymbols.Callxoperator)
							result = Initialize(env.adjoin(((Frame) (object) (k.getHead()))), globals);
						else result = k.flatmap(new GenericInternalFunction(this,9,new object[]{globals}));
					}
					break;
			}
			// Fallback when no frame binds: under the call operator the result is an empty stream,
			// and a symbol expression is returned unchanged. Any other exp raises
			// OutOfTheLanguageException.
			if (k == KStream.theEmptyStream)
			{
				if ((Object) exp == (Object) ParserSymbols.Callxoperator)
					result = KStream.theEmptyStream;
				else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
					result = exp;
				else throw new OutOfTheLanguageException(exp);
			}
			return result;
		}
		public override ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			// The copy keeps closureid but is bound to the given environment; null globals are
			// passed because the constructor ignores that argument.
			return new RuleClosure4(closureid, env, null);
		}
	}
#pragma warning restore 108,114
}
