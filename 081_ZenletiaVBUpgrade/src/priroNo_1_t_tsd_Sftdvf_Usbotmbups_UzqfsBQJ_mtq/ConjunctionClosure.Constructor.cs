/*
 * Runs one closure whose behavior is chosen by a numeric id, and resumes the steps it suspends.
 * apply binds the call's arguments into a stream of frames, adjoins a frame to the closure's
 * environment and runs the body for that id. When a step must run once per element of a stream, it
 * wraps this closure, an integer label and an object array in a GenericInternalFunction and hands
 * it to flatmap. call then takes that same label and array as label and state, with the stream
 * element as arg, and continues the work. An empty result is always KStream.theEmptyStream, which
 * callers test by reference.
 */
#pragma warning disable 109

using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using System;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_UzqfsBQJ_mtq {
	public partial class ConjunctionClosure:ClosureAtom {
		/// <summary>
		/// Switches on the continuation label and casts each state slot back to the type its
		/// creator stored there. For example, apply with id 4 stores only globals, so state 14
		/// reads state[0] as Globals. Labels that read the frame from state, not from arg, ignore
		/// the stream element. Label 25 stores a frame at state[2] and reads it there. An unknown
		/// label falls through and returns null.
		/// </summary>
		public override Flowable call(int label,  object[] state,  Sexp arg)// throws Exception
		{
			Flowable result =  null ;
			switch(label)
			{
				case 37: 
					// The adjoined environment goes through the static
					// InternalFunction.addjoinresult before use, so every caller shares that
					// field. Only the head frame of arg is adjoined.
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					result =  ExecuteProgram(InternalFunction.addjoinresult, (Globals)state[0]);
					break;
				case 36: 
					result =  FindSolutions((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
					break;
				case 35: 
					result =  FindSolutionsForSequence((Compound)state[0], (Compound)state[1], (Frame) arg, (Environment)state[2], (Globals)state[3]);
					break;
				case 34: 
					result =  EvaluateConjunction((Compound)state[0], (Compound)state[1], (Frame) arg, (Environment)state[2], (Globals)state[3]);
					break;
				case 33: 
					result =  ProcessSequence((Compound)state[0], (Compound)state[1], (Frame) arg, (Environment)state[2], (Globals)state[3]);
					break;
				case 32: 
					// The state array holds the whole goal list; this step and states 29, 6, 4, 3
					// and 0 pass only its tail (cdr) on.
					result =  BindSegmentGoals(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
					break;
				case 31: 
					result =  ProcessRuleGoals((Compound)state[0], (Compound)state[1], (Frame) arg, (Environment)state[2], (Globals)state[3]);
					break;
				case 30: 
					result =  EvaluateSequence((Compound)state[0], (Compound)state[1], (Frame) arg, (Environment)state[2], (Globals)state[3]);
					break;
				case 29: 
					result =  BindSegmentAndEvaluate(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
					break;
				case 28: 
					result =  BindSingleArgument((Compound)state[0], (Frame) arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 27: 
					result =  EvaluateArgumentList((Compound)state[0], (Compound)state[1], (Frame) arg, (Environment)state[2], (Globals)state[3]);
					break;
				case 26: 
					// Unlike most states, 26, 24, 19, 17, 13 and 11 take the environment from this
					// closure's env field, not from the state array.
					result =  EvaluateSegmentSequence((Compound)state[0], (Compound)state[1], env, (Frame) arg, (Globals)state[2]);
					break;
				case 25: 
					// Runs one step of a conjunction: the first goal (car) is applied to the
					// stored frame. Each frame it yields is then passed to state 24 with the
					// remaining goals.
					Flowable aux493 = this.ReturnFrame(((Compound)state[0]).car, (Frame)state[2], (Environment)state[3], (Globals)state[4]);
					ConjunctionClosure aux455 = this // state 24 -> state 25
					;
					int label456 = 24;
					object[] localArg456 = new object[3];
					localArg456[0] = ((Compound)state[0]).cdr;
					localArg456[1] = (Compound)state[1];
					localArg456[2] = (Globals)state[4];
					// The continuation array does not carry the environment, because state 24
					// reads this closure's env field instead. With first-goal results f1 and f2,
					// state 24 runs once for each, and flatmap combines the two streams.
					result =  aux493.flatmap((InternalFunction)(new GenericInternalFunction(aux455, label456, localArg456))); 
					break;
				case 24: 
					result =  EvaluateSegmentSequence((Compound)state[0], (Compound)state[1], env, (Frame) arg, (Globals)state[2]);
					break;
				case 23: 
					result =  EvaluateSequenceForm((Compound)state[0], (Frame) arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 22: 
					result =  EvaluateSequenceLoop((Compound)state[0], (Compound)state[1], (Frame) arg, (Environment)state[2], (Globals)state[3]);
					break;
				case 21: 
					Flowable rest21 = null;
					// Evaluates the check under the closure's stored environment extended with the
					// incoming frame. The frame itself is what this state returns when the check
					// passes.
					rest21 = EvaluateNegatedCheck(((Environment)state[0]).adjoin((Frame) arg), (Globals)state[1]);
					// An empty check result rejects the frame.
					if(rest21 == KStream.theEmptyStream)
						return KStream.theEmptyStream;
					
					// A single-valued result is compared directly with Globals.FALSE: any other
					// single value keeps the frame, and FALSE drops it.
					if(rest21.isSingletonStream())
					{
						if(!(rest21 == Globals.FALSE))
							return arg;
						
						return KStream.theEmptyStream;
					}
					
					// A multi-valued check is flatmapped through state 20, which keeps the incoming
					// frame for every element that is not FALSE and drops the rest. The flatmap
					// runs on the check stream itself.
					Flowable aux21 = rest21;
					ConjunctionClosure aux22 = this // state 19 -> state 21
					;
					int label23 = 20;
					object[] localArg23 = new object[1];
					localArg23[0] = arg;
					return aux21.flatmap((InternalFunction)(new GenericInternalFunction(aux22, label23, localArg23))); 
				case 20: 
					// Reached from state 21 with the frame in state[0]; any element other
					// than Globals.FALSE passes that frame on.
					if(!(arg == Globals.FALSE))
						result =  (Flowable)state[0];
					else
					{
						return KStream.theEmptyStream;
					}
					break;
				case 19: 
					// Continues a conjunction after a first goal has produced a frame, with the
					// remaining goals in state[0].
					result =  ConjoinGoals((Compound)state[0], (Compound)state[1], env, (Frame) arg, (Globals)state[2]);
					break;
				case 18: 
					// Follows the same pattern as state 25, but the first goal is run by
					// PassFrameThrough and continues in state 17.
					Flowable aux494 = this.PassFrameThrough(((Compound)state[0]).car, (Frame)state[2], (Environment)state[3], (Globals)state[4]);
					ConjunctionClosure aux460 = this // state 17 -> state 18
					;
					int label461 = 17;
					object[] localArg461 = new object[3];
					localArg461[0] = ((Compound)state[0]).cdr;
					localArg461[1] = (Compound)state[1];
					localArg461[2] = (Globals)state[4];
					result =  aux494.flatmap((InternalFunction)(new GenericInternalFunction(aux460, label461, localArg461))); 
					break;
				case 17: 
					result =  ConjoinGoals((Compound)state[0], (Compound)state[1], env, (Frame) arg, (Globals)state[2]);
					break;
				case 16: 
					result =  EvaluateCompoundGoals((Compound)state[0], (Frame) arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 15: 
					result =  EvaluateCompoundLoop((Compound)state[0], (Compound)state[1], (Frame) arg, (Environment)state[2], (Globals)state[3]);
					break;
				case 14: 
					// Follows the same pattern as states 37 and 2, adjoining the head frame and
					// running the query body for id 4 once per binding frame.
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					result =  ExecuteQuery(InternalFunction.addjoinresult, (Globals)state[0]);
					break;
				case 13: 
					result =  ConjoinQueryGoals((Compound)state[0], (Compound)state[1], env, (Frame) arg, (Globals)state[2]);
					break;
				case 12: 
					// Follows the same pattern as states 25 and 18, with ApplyGoal for the first
					// goal and state 11 for the rest.
					Flowable aux495 = this.ApplyGoal(((Compound)state[0]).car, (Frame)state[2], (Environment)state[3], (Globals)state[4]);
					ConjunctionClosure aux409 = this // state 11 -> state 12
					;
					int label410 = 11;
					object[] localArg410 = new object[3];
					localArg410[0] = ((Compound)state[0]).cdr;
					localArg410[1] = (Compound)state[1];
					localArg410[2] = (Globals)state[4];
					result =  aux495.flatmap((InternalFunction)(new GenericInternalFunction(aux409, label410, localArg410))); 
					break;
				case 11: 
					result =  ConjoinQueryGoals((Compound)state[0], (Compound)state[1], env, (Frame) arg, (Globals)state[2]);
					break;
				case 10: 
					result =  EvaluateGoalList((Compound)state[0], (Frame) arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 9: 
					result =  EvaluateGoalLoop((Compound)state[0], (Compound)state[1], (Frame) arg, (Environment)state[2], (Globals)state[3]);
					break;
				case 8: 
					result =  MatchSingleGoal((Sexp)state[0], (Frame) arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 7: 
					result =  MatchSegmentGoals((Compound)state[0], (Compound)state[1], (Frame) arg, (Environment)state[2], (Globals)state[3]);
					break;
				case 6: 
					result =  MatchRemainingSegments(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
					break;
				case 5: 
					result =  MatchFirstElement((Compound)state[0], (Frame) arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 4: 
					result =  MatchSegmentsInterleaved(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
					break;
				case 3: 
					result =  MatchSegmentsSequence(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
					break;
				case 2: 
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					result =  RunQuery(InternalFunction.addjoinresult, (Globals)state[0]);
					break;
				case 1: 
					result =  MatchApplication((Compound)state[0], (Frame) arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 0: 
					result =  MatchStringSegments(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
					break;
			}
	        return result;
		}

		/// <summary>
		/// Selects the branch of apply; getcopy carries it over so a copy behaves the same way.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// The globals argument is not stored, which is why getcopy can pass null.
		/// </summary>
		public ConjunctionClosure(int cid,  Environment env,  Globals globals):base(env)
		{
			closureid = cid;
		}
		/// <summary>
		/// Each id has its own binder that turns args into a stream of frames. Without
		/// CallXOperator, only the head frame is adjoined and the body runs once. With
		/// CallXOperator, ids 1, 3 and 4 instead flatmap every frame through states 2, 37 and 14.
		/// So two binding frames give two body runs there.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp,  Globals globals)// throws Exception
		{
	        Flowable result = null, rest0=null;
	        // An id outside 0 to 9 leaves rest0 and result null, and null is returned.
	        switch(closureid)
	        {
	            case 9:
	                rest0 = BindOperandPair(args, env, globals);
	                if(!(rest0 == KStream.theEmptyStream))
	                    result = AssertFact(env.adjoin((Frame) rest0.getHead()), globals);
	                break;
	            case 8:
	                // Id 8 accepts only an empty argument list. It then uses PairFrame.nil as the
	                // binding stream and adjoins its head.
	                if(args == Compound.nil)
	                {
	                    rest0 = PairFrame.nil;
	                    result = EvaluateRule(env.adjoin((Frame) rest0.getHead()), globals);
	                }
	                else
	                    rest0 = KStream.theEmptyStream;
	                break;
	            case 7:
	                rest0 = BindSingleArgument(args, env, globals);
	                if(!(rest0 == KStream.theEmptyStream))
	                    result = EvaluateConjunction(env.adjoin((Frame) rest0.getHead()), globals);
	                break;
	            case 6:
	                rest0 = BindTermPair(args, env, globals);
	                if(!(rest0 == KStream.theEmptyStream))
	                    result = EvaluateNotGoal(env.adjoin((Frame) rest0.getHead()), globals);
	                break;
	            case 5:
	                rest0 = BindRuleArguments(args, env, globals);
	                if(!(rest0 == KStream.theEmptyStream))
	                    result = EvaluateRuleBody(env.adjoin((Frame) rest0.getHead()), globals);
	                break;
	            case 4:
	                rest0 = BindQueryArguments(args, env, globals);
	                if(!(rest0 == KStream.theEmptyStream))
	                    if(!(exp == SymbolCatalog.CallXOperator))
	                        result = ExecuteQuery(env.adjoin((Frame) rest0.getHead()), globals);
	                    else
	                    {
	                        // Only globals is stored, because state 14 takes the environment from
	                        // env and the frame from the stream element.
	                        Flowable aux496 = rest0;
	                        ConjunctionClosure aux458 = this // state 4 -> state 14
	                        ;
	                        int label459 = 14;
	                        object[] localArg459 = new object[1];
	                        localArg459[0] = globals;
	                        result = aux496.flatmap((InternalFunction)(new GenericInternalFunction(aux458, label459, localArg459))); 
	                    }
	                break;
	            case 3:
	                rest0 = BindPairArguments(args, env, globals);
	                if(!(rest0 == KStream.theEmptyStream))
	                    if(!(exp == SymbolCatalog.CallXOperator))
	                        result = ExecuteProgram(env.adjoin((Frame) rest0.getHead()), globals);
	                    else
	                    {
	                        Flowable aux497 = rest0;
	                        ConjunctionClosure aux297 = this // state 3 -> state 37
	                        ;
	                        int label298 = 37;
	                        object[] localArg298 = new object[1];
	                        localArg298[0] = globals;
	                        result = aux497.flatmap((InternalFunction)(new GenericInternalFunction(aux297, label298, localArg298))); 
	                    }
	                break;
	            case 2:
	                rest0 = BindMatchArguments(args, env, globals);
	                if(!(rest0 == KStream.theEmptyStream))
	                    result = EvaluateMatch(env.adjoin((Frame) rest0.getHead()), globals);
	                break;
	            case 1:
	                rest0 = MatchFirstQuery(args, env, globals);
	                if(!(rest0 == KStream.theEmptyStream))
	                    if(!(exp == SymbolCatalog.CallXOperator))
	                        result = RunQuery(env.adjoin((Frame) rest0.getHead()), globals);
	                    else
	                    {
	                        Flowable aux498 = rest0;
	                        ConjunctionClosure aux44 = this // state 1 -> state 2
	                        ;
	                        int label45 = 2;
	                        object[] localArg45 = new object[1];
	                        localArg45[0] = globals;
	                        result = aux498.flatmap((InternalFunction)(new GenericInternalFunction(aux44, label45, localArg45))); 
	                    }
	                break;
	            case 0:
	                rest0 = MatchEmptyQuery(args, env, globals);
	                if(!(rest0 == KStream.theEmptyStream))
	                    result = ResolveRootVariable(env.adjoin((Frame) rest0.getHead()), globals);
	                break;
	        }
	        // A failed binding is handled after the switch, so every id shares the same fallback.
	        if(rest0 == KStream.theEmptyStream)
	        {
	            // In the CallXOperator form, a failed match is an empty stream, meaning no
	            // solutions.
	            if(exp == SymbolCatalog.CallXOperator)
	                return KStream.theEmptyStream;
	            
	            // Otherwise a symbol expression is returned unchanged, and any other expression
	            // raises OutOfTheLanguageException.
	            if(exp is SymbolAtom)
	                return exp;
	            
	            throw new OutOfTheLanguageException(exp);
	        }
	        
	        return result;
		}
		/// <summary>
		/// Makes a closure with the same id over a different environment, so it dispatches to the
		/// same branch of apply.
		/// </summary>
		public override ClosureAtom getcopy( Environment env)
		{
			return new ConjunctionClosure(closureid, env, null);
		}
	}
}
