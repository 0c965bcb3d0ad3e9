/*
 * Implements a closure whose behaviour is chosen by closureid. For ids 0 to 3, apply accepts
 * exactly one argument, binds it (or, for id 1, the parts of that argument's expression) into a
 * new frame, and adjoins the frame to the captured environment. It then evaluates through
 * procedures looked up in that environment. Id 1 splits an expression into Functor, Rest and
 * OriginalStructure bindings, passes Rest with a new id-2 closure to MapSegment, then applies the
 * evaluated functor to the result. The call method is the GenericInternalFunction callback, with
 * labels 0 and 1 naming the flatmap steps. When no frame is built, apply falls back on its exp
 * argument.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.Closures23 {
	[System.Serializable]
	public class DefineClosure : ClosureAtom {
		/// <summary>
		/// Selects the branch in apply: 0 evaluates one operand in the optimized environment, 1
		/// evaluates a whole application, 2 passes one value to EvalDepthFirst, 3 passes one value
		/// to ArrowRes; any other value leaves frames null, so apply returns null.
		/// </summary>
		public int closureid = 0;

		public DefineClosure(int cid, Environment env, Globals globals) : base(env) {
			closureid = cid;
		}

		public Flowable BuildOperandFrame(Compound exp, Environment env, Globals globals) {
			Frame frame = PairFrame.nil;
			// Only a one-element argument list yields a frame; nil and lists of two or more
			// arguments give the empty stream, which apply treats as no match.
			if (exp != Compound.nil && exp.cdr == Compound.nil) {
				frame = frame.addBinding(new Binding(KeywordSymbols.Cond, (Flowable)exp.car));
				return frame;
			}
			return KStream.theEmptyStream;
		}

		public Flowable ApplyToEmptyArgs(Environment env, Globals globals) {
			// Applies the ArrowRes procedure to a one-element list holding the Cond value, so Cond
			// = x gives the call ArrowRes(x).
			return env.lookupVariable(KeywordSymbols.ArrowRes).apply(env.lookupVariable(KeywordSymbols.Cond).crossCons((Flowable)Compound.nil), (Flowable)null, globals);
		}

		public Flowable EvaluateFirstOperand(Compound exp, Environment env, Globals globals) {
			Frame frame = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil) {
				// The frame starts empty; every binding for the expression is added further down
				// the chain.
				return EvaluateAndFlatten(exp.car, frame, env, globals);
			}
			return KStream.theEmptyStream;
		}

		public Flowable EvaluateAndFlatten(Sexp exp, Frame cframe, Environment env, Globals globals) {
			Flowable frames = EvaluateExpression(exp, cframe, env, globals);
			object[] state = new object[] { exp, env, globals };
			// Each frame produced is passed to call with label 0, which reads the state array in
			// this exact order: exp, env, globals.
			return frames.flatmap(new GenericInternalFunction(this, 0, state));
		}

		public Flowable AddFrameBinding(Sexp exp, Frame cframe, Environment env, Globals globals) {
			cframe = cframe.addBinding(new Binding(KeywordSymbols.OriginalStructure, (Flowable)exp));
			return cframe;
		}

		public Flowable EvaluateExpression(Sexp exp, Frame cframe, Environment env, Globals globals) {
			// A null result from the check means the expression is rejected and no frames are
			// produced.
			exp = WfeHelper.wfeCheckExpression(exp);
			if (exp != null) {
				// For (f a b), Functor becomes f and Rest the segment (a b); an empty expression
				// yields no frame.
				return BindHeadAndRest((Compound)(object)exp, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		public Flowable BindHeadAndRest(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp == Compound.nil) {
				return KStream.theEmptyStream;
			}
			cframe = cframe.addBinding(new Binding(KeywordSymbols.Functor, (Flowable)exp.car));
			exp = exp.cdr;
			return BindSegmentTail(exp, exp, cframe, env, globals);
		}

		public Flowable BindSegmentTail(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			return cframe.addBinding(new Binding(KeywordSymbols.Rest, (Flowable)new SegmentAtom(exp, (Compound)Compound.nil)));
		}

		public Flowable DefineAndSolveOperands(Environment env, Globals globals) {
			((Sexp)env.defineVariable(KeywordSymbols.NewRest, env.lookupVariable(KeywordSymbols.MapSegment).apply(new DefineClosure(2, env, globals).crossCons(env.lookupVariable(KeywordSymbols.Rest).crossCons((Flowable)Compound.nil)), (Flowable)null, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(KeywordSymbols.Result, env.lookupVariable(KeywordSymbols.Eval).apply(env.lookupVariable(KeywordSymbols.Functor).crossCons(((Sexp)env.optimize()).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).apply(env.lookupVariable(KeywordSymbols.NewRest).crossAppend((Flowable)Compound.nil), (Flowable)null, globals))).forceAllSolutions();
			return env.lookupVariable(KeywordSymbols.Result);
		}

		public Flowable BuildOperatorFrame(Compound exp, Environment env, Globals globals) {
			Frame frame = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil) {
				frame = frame.addBinding(new Binding(KeywordSymbols.XAtom, (Flowable)exp.car));
				return frame;
			}
			return KStream.theEmptyStream;
		}

		public Flowable ApplyOperator(Environment env, Globals globals) {
			return env.lookupVariable(KeywordSymbols.EvalDepthFirst).apply(env.lookupVariable(KeywordSymbols.XAtom).crossCons((Flowable)Compound.nil), (Flowable)null, globals);
		}

		public Flowable BuildSingleOperandFrame(Compound exp, Environment env, Globals globals) {
			Frame frame = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil) {
				frame = frame.addBinding(new Binding(KeywordSymbols.XAtom, (Flowable)exp.car));
				return frame;
			}
			return KStream.theEmptyStream;
		}

		public Flowable DefineOptimizedResult(Environment env, Globals globals) {
			((Sexp)env.defineVariable(KeywordSymbols.Result, env.lookupVariable(KeywordSymbols.Eval).apply(env.lookupVariable(KeywordSymbols.XAtom).crossCons(((Sexp)env.optimize()).crossCons((Flowable)Compound.nil)), (Flowable)null, globals))).forceAllSolutions();
			return env.lookupVariable(KeywordSymbols.Result);
		}

		public override Flowable call(int label, object[] state, Sexp arg) {
			Flowable result = null;
			switch (label) {
			case 1:
				// Adjoins to the closure's own env field, not a parameter, and stores the result
				// in a static field that stays set until the next label-1 call.
				InternalFunction.addjoinresult = env.adjoin((Frame)(object)arg.getHead());
				result = DefineAndSolveOperands(InternalFunction.addjoinresult, (Globals)state[0]);
				break;
			case 0:
				// Label 0 expects state laid out as exp, env, globals, as built in
				// EvaluateAndFlatten.
				result = AddFrameBinding((Sexp)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
				break;
			}
			return result;
		}

		public override Flowable apply(Compound args, Flowable exp, Globals globals) {
			Flowable result = null;
			Flowable frames = null;
			switch (closureid) {
			case 2:
				frames = BuildOperatorFrame(args, env, globals);
				if (frames != KStream.theEmptyStream) {
					result = ApplyOperator(env.adjoin((Frame)(object)frames.getHead()), globals);
				}
				break;
			case 3:
				frames = BuildOperandFrame(args, env, globals);
				if (frames != KStream.theEmptyStream) {
					result = ApplyToEmptyArgs(env.adjoin((Frame)(object)frames.getHead()), globals);
				}
				break;
			case 1:
				frames = EvaluateFirstOperand(args, env, globals);
				if (frames != KStream.theEmptyStream) {
					// Outside the CallXOperator context only the first frame is used; under it
					// every frame goes through call label 1, giving a stream of results.
					if (exp != KeywordSymbols.CallXOperator) {
						result = DefineAndSolveOperands(env.adjoin((Frame)(object)frames.getHead()), globals);
					} else {
						object[] state = new object[] { globals };
						result = frames.flatmap(new GenericInternalFunction(this, 1, state));
					}
				}
				break;
			case 0:
				frames = BuildSingleOperandFrame(args, env, globals);
				if (frames != KStream.theEmptyStream) {
					result = DefineOptimizedResult(env.adjoin((Frame)(object)frames.getHead()), globals);
				}
				break;
			}
			// With no frame, CallXOperator yields an empty stream, a symbol in exp is returned
			// unchanged, and anything else raises OutOfTheLanguageException.
			if (frames == KStream.theEmptyStream) {
				if (exp == KeywordSymbols.CallXOperator) {
					result = KStream.theEmptyStream;
				} else if (exp is SymbolAtom) {
					result = exp;
				} else {
					throw new OutOfTheLanguageException(exp);
				}
			}
			return result;
		}

		/// <summary>
		/// Copies keep the closure id but capture the given environment; globals is passed as null,
		/// which the constructor does not store.
		/// </summary>
		public override ClosureAtom getcopy(Environment env) {
			return new DefineClosure(closureid, env, null);
		}
	}
}
