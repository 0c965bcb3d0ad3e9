/*
 * Implements four clauses, chosen by closureid, that each match the argument list given to apply
 * and then evaluate or rewrite it. Each Match method returns either a stream of binding frames or
 * KStream.theEmptyStream. The paired body method reads those bindings from the closure's
 * environment adjoined with the first frame. Where work must continue lazily,
 * GenericInternalFunction and GenericPromise objects carry a label and a state array back into
 * call, which runs the next step. EvalMapStructure creates closure 2 itself to evaluate each
 * remaining item of a mapped structure.
 */
using System;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_dvtupn_nbqt_nfdibojtn_mtq {
	using Zenletia.Kablok.Runtime.exceptions;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.utils;
	using Zenletia.Kablok.Runtime.parser;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using Zenletia.Kablok.Runtime.matcher;
	
	[Serializable()]
	public class ClauseClosure:ClosureAtom {
		/// <summary>
		/// Starts the call-pattern search with an empty frame, with the segment start set to the
		/// whole argument list.
		/// </summary>
		public Flowable MatchCallPattern(Compound exp, Environment env, Globals globals) {
			Frame cframe = PairFrame.nil;
			return MatchCallPatternFrom(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Scans exp from left to right for an item that is a funcall form, binding S1 to the
		/// segment from iseg up to that item. For args (a b F c), where F is a funcall form, S1
		/// covers a b and S3 covers c. On a hit the result is interleaved with a promise that
		/// resumes through call label 3 at the next position with the initial frame, so later
		/// funcall positions are produced lazily as further solutions.
		/// </summary>
		public Flowable MatchCallPatternFrom(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			Frame initialFrame = cframe;
			Flowable result = null;
			// The scan moves param's end with setEnd, and the binding below holds this same
			// object, so S1 grows with the scan. A resumed search builds a new SegmentAtom, so
			// segments already returned in earlier solutions keep their ends.
			SegmentAtom param = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(CustomMappingSymbols.S1, param));
			while (exp != Compound.nil){
			if ((result = MatchFuncallAt(exp, cframe, env, globals)) != KStream.theEmptyStream){
				return result.interleave(new GenericPromise(this, 3, new Object[]{exp, iseg, initialFrame, env, globals}));
			}else  {
				exp = exp.cdr;
				param.setEnd(exp);
			}
			}
			// Reached only when exp is nil, so this yields the empty stream: no funcall form was
			// found.
			return MatchFuncallAt(exp, cframe, env, globals);
		}

		/// <summary>
		/// Matches the car as a funcall form, then call label 2 binds S3 to the items after it for
		/// each resulting frame.
		/// </summary>
		public Flowable MatchFuncallAt(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil) {
				return MatchFuncall(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 2, new Object[]{exp.cdr, env, globals}));
			} else {
				return KStream.theEmptyStream;
			}
		}

		public Flowable MatchFuncallRest(Compound exp, Frame cframe, Environment env, Globals globals) {
			return BindFuncallRest(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Binds S3 to the segment from exp to the end of the list and returns the extended frame
		/// as the single result.
		/// </summary>
		public Flowable BindFuncallRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			return cframe = cframe.addBinding(new Binding(CustomMappingSymbols.S3, new SegmentAtom(exp, Compound.nil)));
		}

		/// <summary>
		/// wfeFunctorCheckExpression gives null unless exp is a form headed by FuncallKeyword;
		/// otherwise the cdr of the checked form is bound to S2.
		/// </summary>
		public Flowable MatchFuncall(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, CustomMappingSymbols.FuncallKeyword)) != null) {
				return MatchFuncallArguments(((Compound) exp).cdr, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}

		public Flowable MatchFuncallArguments(Compound exp, Frame cframe, Environment env, Globals globals) {
			return BindFuncallArguments(exp, exp, cframe, env, globals);
		}

		public Flowable BindFuncallArguments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			return cframe = cframe.addBinding(new Binding(CustomMappingSymbols.S2, new SegmentAtom(exp, Compound.nil)));
		}

		/// <summary>
		/// Builds the rewritten call: the Seq operator is applied to the S1 items, then one element
		/// made by applying the Call operator to the S2 items, then the S3 items. For S1 = a b, S2
		/// = f x and S3 = c, Seq receives a, b, Call's result on f x, and c.
		/// </summary>
		public Flowable BuildCallSequence(Environment env, Globals globals) {
			return env.lookupVariable(CustomMappingSymbols.SeqKeyword).apply(env.lookupVariable(CustomMappingSymbols.S1).crossAppend(env.lookupVariable(CustomMappingSymbols.CallKeyword).apply(env.lookupVariable(CustomMappingSymbols.S2).crossAppend(Compound.nil), null, globals).crossCons(env.lookupVariable(CustomMappingSymbols.S3).crossAppend(Compound.nil))), null, globals);
		}

		/// <summary>
		/// Accepts exactly one argument: nil, or a list with a second item, yields the empty
		/// stream.
		/// </summary>
		public Flowable MatchMapStructure(Compound exp, Environment env, Globals globals) {
			Frame cframe = PairFrame.nil;
			if (!(exp == Compound.nil || exp.cdr != Compound.nil)) {
				return MatchMapExpression(exp.car, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// After the well-formedness match, call label 0 extends each frame with OriginalStructure
		/// bound to the whole expression.
		/// </summary>
		public Flowable MatchMapExpression(Sexp exp, Frame cframe, Environment env, Globals globals) {
			Flowable result = null;
			result = MatchWellFormed(exp, cframe, env, globals);
			return result.flatmap(new GenericInternalFunction(this, 0, new Object[]{exp, env, globals}));
		}

		public Flowable BindOriginalStructure(Sexp exp, Frame cframe, Environment env, Globals globals) {
			cframe = cframe.addBinding(new Binding(CustomMappingSymbols.OriginalStructure, exp));
			return cframe;
		}

		public Flowable MatchWellFormed(Sexp exp, Frame cframe, Environment env, Globals globals) {
			// wfeCheckExpression returns null for an expression it rejects, which ends the match
			// with the empty stream.
			if ((exp = WfeHelper.wfeCheckExpression(exp)) != null) {
				return MatchFunctorAndRest((Compound) exp, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Binds Functor to the first item and Rest to the segment of all remaining items. An empty
		/// list cannot match.
		/// </summary>
		public Flowable MatchFunctorAndRest(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil) {
				cframe = cframe.addBinding(new Binding(CustomMappingSymbols.Functor, exp.car));
				exp = exp.cdr;
			} else {
				return KStream.theEmptyStream;
			}
			return BindRest(exp, exp, cframe, env, globals);
		}

		public Flowable BindRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			return cframe = cframe.addBinding(new Binding(CustomMappingSymbols.Rest, new SegmentAtom(exp, Compound.nil)));
		}

		/// <summary>
		/// MapSegment maps a new closure 2 over the Rest segment. All solutions are forced so that
		/// NewRest is complete before it is read. Eval is then applied to Functor with the
		/// optimized environment, and its value is applied to the NewRest items. That outcome is
		/// stored in Result and returned.
		/// </summary>
		public Flowable EvalMapStructure(Environment env, Globals globals) {
			env.defineVariable(CustomMappingSymbols.NewRest, env.lookupVariable(CustomMappingSymbols.MapSegment).apply(new ClauseClosure(2, env, globals).crossCons(env.lookupVariable(CustomMappingSymbols.Rest).crossCons(Compound.nil)), null, globals)).forceAllSolutions();
			env.defineVariable(CustomMappingSymbols.Result, env.lookupVariable(CustomMappingSymbols.Eval).apply(env.lookupVariable(CustomMappingSymbols.Functor).crossCons(((Sexp) env.optimize()).crossCons(Compound.nil)), null, globals).apply(env.lookupVariable(CustomMappingSymbols.NewRest).crossAppend(Compound.nil), null, globals)).forceAllSolutions();
			return env.lookupVariable(CustomMappingSymbols.Result);
		}

		/// <summary>
		/// Matches a single argument and binds it to X, as MatchEvalArgument does;
		/// EvalDepthFirstArgument then passes X to EvalDepthFirst.
		/// </summary>
		public Flowable MatchDepthFirstArgument(Compound exp, Environment env, Globals globals) {
			Frame cframe = PairFrame.nil;
			if (!(exp == Compound.nil || exp.cdr != Compound.nil)) {
				cframe = cframe.addBinding(new Binding(CustomMappingSymbols.X, exp.car));
				return cframe;
			} else {
				return KStream.theEmptyStream;
			}
		}

		public Flowable EvalDepthFirstArgument(Environment env, Globals globals) {
			return env.lookupVariable(CustomMappingSymbols.EvalDepthFirst).apply(env.lookupVariable(CustomMappingSymbols.X).crossCons(Compound.nil), null, globals);
		}

		public Flowable MatchEvalArgument(Compound exp, Environment env, Globals globals) {
			Frame cframe = PairFrame.nil;
			if (!(exp == Compound.nil || exp.cdr != Compound.nil)) {
				cframe = cframe.addBinding(new Binding(CustomMappingSymbols.X, exp.car));
				return cframe;
			} else {
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Evaluates X with Eval in the optimized environment and returns the value through the
		/// Result binding.
		/// </summary>
		public Flowable EvalArgument(Environment env, Globals globals) {
			env.defineVariable(CustomMappingSymbols.Result, env.lookupVariable(CustomMappingSymbols.Eval).apply(env.lookupVariable(CustomMappingSymbols.X).crossCons(((Sexp) env.optimize()).crossCons(Compound.nil)), null, globals)).forceAllSolutions();
			return env.lookupVariable(CustomMappingSymbols.Result);
		}

		/// <summary>
		/// Continuation entry point for the labels created in this class. Label 0 binds
		/// OriginalStructure. Labels 1 and 4 run the map body or the call-sequence body for the
		/// frame at arg's head. Label 2 binds S3 after a funcall match. Label 3 resumes the
		/// call-pattern search from the item after state[0]. Each label's state layout must match
		/// the Object[] built where that label is created.
		/// </summary>
		public override Flowable call(int label, Object[] state, Sexp arg) {
			Flowable result = null;
			switch (label) {
			case 4:
				InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
				result = BuildCallSequence(InternalFunction.addjoinresult, (Globals) state[0]);
				break;
			case 3:
				result = MatchCallPatternFrom(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
				break;
			case 2:
				result = MatchFuncallRest((Compound)state[0], (Frame) arg, (Environment)state[1], (Globals)state[2]);
				break;
			case 1:
				InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
				result = EvalMapStructure(InternalFunction.addjoinresult, (Globals) state[0]);
				break;
			case 0:
				result = BindOriginalStructure((Sexp)state[0], (Frame) arg, (Environment)state[1], (Globals)state[2]);
				break;
			}
			return result;
		}

		/// <summary>
		/// Selects the clause that apply runs: 0 evaluates one argument, 1 maps over a structure, 2
		/// evaluates depth-first, and 3 rewrites a funcall found inside a list.
		/// </summary>
		public int closureid = 0;
		public ClauseClosure(int cid, Environment env, Globals globals):base(env) {
			closureid = cid;
		}

		/// <summary>
		/// Normally only the first matching frame is used, and its body runs at once. When exp is
		/// CallXOperator, closures 3 and 1 instead flatmap every match through call labels 4 and 1,
		/// giving a stream of all results.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals) {
			Flowable result = null;
			Flowable tmp = null;
			switch (closureid) {
			case 2:
				tmp = MatchDepthFirstArgument(args, env, globals);
				if (tmp != KStream.theEmptyStream) {
							result = EvalDepthFirstArgument(env.adjoin((Frame) tmp.getHead()), globals);
				}
				break;
			case 3:
				tmp = MatchCallPattern(args, env, globals);
				if (tmp != KStream.theEmptyStream) {
							if (exp != CustomMappingSymbols.CallXOperator){
							result = BuildCallSequence(env.adjoin((Frame) tmp.getHead()), globals);
							}else {
							result = tmp.flatmap(new GenericInternalFunction(this, 4, new Object[]{globals}));
							}
				}
				break;
			case 1:
				tmp = MatchMapStructure(args, env, globals);
				if (tmp != KStream.theEmptyStream) {
							if (exp != CustomMappingSymbols.CallXOperator){
							result = EvalMapStructure(env.adjoin((Frame) tmp.getHead()), globals);
							}else {
							result = tmp.flatmap(new GenericInternalFunction(this, 1, new Object[]{globals}));
							}
				}
				break;
			case 0:
				tmp = MatchEvalArgument(args, env, globals);
				if (tmp != KStream.theEmptyStream) {
							result = EvalArgument(env.adjoin((Frame) tmp.getHead()), globals);
				}
				break;
			}
			// When nothing matched, CallXOperator gets the empty stream, a symbol exp is returned
			// unchanged, and any other exp raises OutOfTheLanguageException.
			if (tmp == KStream.theEmptyStream){
				if (exp == CustomMappingSymbols.CallXOperator){
				result = KStream.theEmptyStream;
				}else {
					if (exp is SymbolAtom){
					result = exp;
					}else {
					throw new OutOfTheLanguageException(exp);
					}
				}
			}
			return result;
		}

		/// <summary>
		/// The copy keeps closureid but binds to the given environment. The constructor does not
		/// store globals, so passing null here loses nothing.
		/// </summary>
		public override ClosureAtom getcopy(Environment env) {return new ClauseClosure(closureid, env, null);}
	}
}
