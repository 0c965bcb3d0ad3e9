/*
 * Groups four closures selected by closureid; each matches its argument list into a frame, adjoins
 * that frame to the captured environment and runs a body. Id 0 runs Eval on one argument X in the
 * optimized environment, and id 2 runs EvalDepthFirst on it. Id 3 takes X plus a Rem form and
 * reapplies Rem to that form's arguments. Id 1 splits one expression into Functor and Rest,
 * evaluates each Rest element through an id-2 closure via MapSegment, then applies the evaluated
 * functor to the results.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using System;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_qbudift_mtq {
	[System.SerializableAttribute()]
	public class SequenceClosure : ClosureAtom {
		#region Metodos utilizados del Delayed
		/// <summary>
		/// Matches (x, form) for id 3. X is bound to the first element, and exactly one more
		/// element must follow; any other length gives an empty stream.
		/// </summary>
		public Flowable BindHeadAndMatch(Compound exp, Environment env, Globals globals) {
				Frame cframe =  PairFrame.nil;
			if ((object)((exp)) != (object)(Compound.nil)) {
				cframe = cframe.addBinding(new Binding(Symbols.X, ((Flowable)(exp.car))));
				exp = exp.cdr;
				
			} else {
				
				return KStream.theEmptyStream;
				
			}
			
			if (((((object)((exp)) == (object)(Compound.nil)) || (!((object)((exp.cdr)) == (object)(Compound.nil))))) == false) {
				
				return MatchFunctorBody(exp.car, cframe, env, globals);
				
			} else {
				
				return KStream.theEmptyStream;
				
			}
			
		}
		
		/// <summary>
		/// Succeeds only when wfeFunctorCheckExpression accepts the term against Rem. The term's
		/// cdr then becomes the Comment segment, added to the frame that already holds X.
		/// </summary>
		public Flowable MatchFunctorBody(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((((exp) = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.Rem))) != null) {
				
				return ApplySegment( ((Compound)(exp)).cdr, cframe, env, globals);
				
			} else {
				
				return KStream.theEmptyStream;
				
			}
			
		}
		
		public Flowable ApplySegment(Compound exp, Frame cframe, Environment env, Globals globals) {
			return BindRestSegment(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds Comment to a SegmentAtom over the whole remaining list exp; returning the extended
		/// frame signals a successful match.
		/// </summary>
		public Flowable BindRestSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			return cframe = cframe.addBinding(new Binding(Symbols.Comment, ((Flowable)(new SegmentAtom(exp, Compound.nil)))));
		}
		
		/// <summary>
		/// Applies Rem to the elements of the Comment segment; crossAppend splices them in as the
		/// argument list.
		/// </summary>
		public Flowable InvokeStoredFunctor(Environment env, Globals globals) {
			return env.lookupVariable(Symbols.Rem).apply(env.lookupVariable(Symbols.Comment).crossAppend(Compound.nil), null, globals);
		}
		
		/// <summary>
		/// Id 1 needs exactly one argument, which CheckAndMatch then checks and splits.
		/// </summary>
		public Flowable MatchSingleTerm(Compound exp, Environment env, Globals globals) {
				Frame cframe =  PairFrame.nil;
			if (((((object)((exp)) == (object)(Compound.nil)) || (!((object)((exp.cdr)) == (object)(Compound.nil))))) != false) {
				
				return KStream.theEmptyStream;
				
			}
			
			return MatchThenFlatMap(exp.car, cframe, env, globals);
			
		}
		
		/// <summary>
		/// Call label 0 extends every frame that CheckAndMatch yields with OriginalStructure. That
		/// name is bound to the argument as passed here, since CheckAndMatch reassigns only its own
		/// copy of exp.
		/// </summary>
		public Flowable MatchThenFlatMap(Sexp exp, Frame cframe, Environment env, Globals globals) {
				Flowable gexp =  null;
			
			gexp = CheckAndMatch(exp, cframe, env, globals);
			return gexp.flatmap(new GenericInternalFunction(this, 0, new Object[] {exp, env, globals}));
			
		}
		
		public Flowable BindExpression(Sexp exp, Frame cframe, Environment env, Globals globals) {
			cframe = cframe.addBinding(new Binding(Symbols.OriginalStructure, ((Flowable)(exp))));
			return cframe;
			
		}
		
		/// <summary>
		/// A non-null result from wfeCheckExpression is cast to Compound and split; null means no
		/// match.
		/// </summary>
		public Flowable CheckAndMatch(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((((exp) = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp))) != null) {
				
				return BindHeadAndRest(((Compound)(exp)), cframe, env, globals);
				
			} else {
				
				return KStream.theEmptyStream;
				
			}
			
		}
		
		/// <summary>
		/// Functor gets the head and Rest the remaining elements as a segment; an empty list cannot
		/// match.
		/// </summary>
		public Flowable BindHeadAndRest(Compound exp, Frame cframe, Environment env, Globals globals) {
			if ((!((object)((exp)) == (object)(Compound.nil)))) {
				cframe = cframe.addBinding(new Binding(Symbols.Functor, ((Flowable)(exp.car))));
				exp = exp.cdr;
				
			} else {
				
				return KStream.theEmptyStream;
				
			}
			
			return BindTailSegment(exp, exp, cframe, env, globals);
		}
		
		public Flowable BindTailSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			return cframe = cframe.addBinding(new Binding(Symbols.Rest, ((Flowable)(new SegmentAtom(exp, Compound.nil)))));
		}
		
		/// <summary>
		/// NewRest must be defined first because the second statement reads it: MapSegment runs an
		/// id-2 closure, EvalDepthFirst per element, over Rest. Result is Eval of Functor in the
		/// optimized environment, applied to the NewRest elements. Each definition is forced with
		/// forceAllSolutions before the next step. Example: if f(a, b) passes the check, f's value
		/// is applied to the depth-first values of a and b.
		/// </summary>
		public Flowable RegisterClosures(Environment env, Globals globals) {
			((Sexp)(env.defineVariable(Symbols.NewRest, env.lookupVariable(Symbols.MapSegment).apply(new SequenceClosure(2, env, globals).crossCons(env.lookupVariable(Symbols.Rest).crossCons(Compound.nil)), null, globals)))).forceAllSolutions();
			((Sexp)(env.defineVariable(Symbols.Result, env.lookupVariable(Symbols.Eval).apply(env.lookupVariable(Symbols.Functor).crossCons(((Sexp)(env.optimize())).crossCons(Compound.nil)), null, globals).apply(env.lookupVariable(Symbols.NewRest).crossAppend(Compound.nil), null, globals)))).forceAllSolutions();
			return env.lookupVariable(Symbols.Result);
		}
		
		/// <summary>
		/// Exactly one argument binds X; zero, two or more give an empty stream.
		/// </summary>
		public Flowable MatchSingleArg(Compound exp, Environment env, Globals globals) {
				Frame cframe =  PairFrame.nil;
			if (((((object)((exp)) == (object)(Compound.nil)) || (!((object)((exp.cdr)) == (object)(Compound.nil))))) == false) {
				cframe = cframe.addBinding(new Binding(Symbols.X, ((Flowable)(exp.car))));
				
				return cframe;
				
			} else {
				
				return KStream.theEmptyStream;
				
			}
			
		}
		
		public Flowable InvokeCrossCons(Environment env, Globals globals) {
			return env.lookupVariable(Symbols.EvalDepthFirst).apply(env.lookupVariable(Symbols.X).crossCons(Compound.nil), null, globals);
		}
		
		public Flowable MatchFirstArg(Compound exp, Environment env, Globals globals) {
				Frame cframe =  PairFrame.nil;
			if (((((object)((exp)) == (object)(Compound.nil)) || (!((object)((exp.cdr)) == (object)(Compound.nil))))) == false) {
				cframe = cframe.addBinding(new Binding(Symbols.X, ((Flowable)(exp.car))));
				
				return cframe;
				
			} else {
				
				return KStream.theEmptyStream;
				
			}
			
		}
		
		/// <summary>
		/// Defines Result as Eval applied to X and the optimized environment, then reads it back.
		/// </summary>
		public Flowable RegisterOptimized(Environment env, Globals globals) {
			((Sexp)(env.defineVariable(Symbols.Result, env.lookupVariable(Symbols.Eval).apply(env.lookupVariable(Symbols.X).crossCons(((Sexp)(env.optimize())).crossCons(Compound.nil)), null, globals)))).forceAllSolutions();
			return env.lookupVariable(Symbols.Result);
		}
		
		/// <summary>
		/// Continuation for the flatmaps. Labels 1 and 2 adjoin the head of the incoming frame
		/// stream and run the id-1 or id-3 body, with globals as their only state. Label 0 receives
		/// the frame itself as arg, and its state holds exp, env and globals. The adjoined
		/// environment passes through the static InternalFunction.addjoinresult.
		/// </summary>
		public override Flowable call(int label, Object[] state, Sexp arg) {
				Flowable gexp =  null;
			switch (label) {
				case 2:
				InternalFunction.addjoinresult = env.adjoin(((Frame)(arg.getHead())));
				gexp = InvokeStoredFunctor(InternalFunction.addjoinresult, ((Globals)(state[0])));
				break;
				case 1:
				InternalFunction.addjoinresult = env.adjoin(((Frame)(arg.getHead())));
				gexp = RegisterClosures(InternalFunction.addjoinresult, ((Globals)(state[0])));
				break;
				case 0:
				gexp = BindExpression(((Sexp)(state[0])), ((Frame)(arg)), ((Environment)(state[1])), ((Globals)(state[2])));
				break;
			}
			return gexp;
		}
		#endregion
		
		public int closureid =  0;
		
		public SequenceClosure(int cid, Environment env, Globals globals) : base(env) {
			closureid = cid;
		}
		
		public override Flowable apply(Compound args, Flowable exp, Globals globals) {
				Flowable result =  null;
				Flowable matchResult =  null;
			switch (closureid) {
				case 2:
				matchResult = MatchSingleArg(args, env, globals);
				if (!((object)(matchResult) == (object)(KStream.theEmptyStream))) {
					result = InvokeCrossCons(env.adjoin(((Frame)(matchResult.getHead()))), globals);
					
				}
				
				break;
				case 3:
				matchResult = BindHeadAndMatch(args, env, globals);
				if (!((object)(matchResult) == (object)(KStream.theEmptyStream))) {
					// Outside CallXOperator only the first matched frame (getHead) is used. Under
					// CallXOperator every frame continues through label 2.
					if (!((object)(exp) == (object)(Symbols.CallXOperator))) {
						result = InvokeStoredFunctor(env.adjoin(((Frame)(matchResult.getHead()))), globals);
						
					} else {
						
						result = matchResult.flatmap(new GenericInternalFunction(this, 2, new Object[] {globals}));
						
					}
					
				}
				
				break;
				case 1:
				matchResult = MatchSingleTerm(args, env, globals);
				if (!((object)(matchResult) == (object)(KStream.theEmptyStream))) {
					// Same split as id 3: the first frame is used directly, and under
					// CallXOperator all frames go through label 1.
					if (!((object)(exp) == (object)(Symbols.CallXOperator))) {
						result = RegisterClosures(env.adjoin(((Frame)(matchResult.getHead()))), globals);
						
					} else {
						
						result = matchResult.flatmap(new GenericInternalFunction(this, 1, new Object[] {globals}));
						
					}
					
				}
				
				break;
				case 0:
				matchResult = MatchFirstArg(args, env, globals);
				if (!((object)(matchResult) == (object)(KStream.theEmptyStream))) {
					result = RegisterOptimized(env.adjoin(((Frame)(matchResult.getHead()))), globals);
					
				}
				
				break;
			}
			// No match: under CallXOperator the result is an empty stream, a symbol expression is
			// returned unchanged, and any other expression throws OutOfTheLanguageException.
			if ((object)(matchResult) == (object)(KStream.theEmptyStream)) {
				if ((object)(exp) == (object)(Symbols.CallXOperator)) {
					
					return KStream.theEmptyStream;
					
				} else {
					
					if (exp is SymbolAtom) {
						
						return exp;
						
					} else {
						throw new OutOfTheLanguageException(exp);
					}
					
				}
				
			}
			
			return result;
		}

		/// <summary>
		/// The copy keeps closureid and rebinds to env; the constructor does not store globals, so
		/// null is passed.
		/// </summary>
		public override ClosureAtom getcopy(Environment env) {
			return new SequenceClosure( closureid, env, null );
		}
	}
}
