/*
 * Implements four compiled closures in one class, chosen by closureid, and each binds its
 * arguments into a fresh frame, adjoins that frame to the captured environment and evaluates a
 * body. Id 0 evaluates its single argument with eval, and id 2 runs eval-depth-first on it. Id 1
 * splits a checked expression into functor and rest, maps a new id-2 closure over the rest with
 * map-segment, then applies the evaluated functor to the results. Id 3 binds an id and its
 * remaining params, then either calls set-param-on-ewi or formats a not-found message. When the
 * caller passes CallxOperator as exp, ids 1 and 3 defer their body through flatmap, which reenters
 * through call with a label.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;
namespace Zenletia.VBUpgrade.Closures19 {
	[Serializable()]
	public class MapSegmentClosure : ClosureAtom {
		/// <summary>
		/// Needs at least one argument. The first becomes id and the remainder, possibly empty,
		/// becomes the params segment. With no arguments it returns the empty stream, so apply
		/// takes its fallback path.
		/// </summary>
		public Flowable BindIdAndSegment(Compound exp, Environment env, Globals globals) {
			Frame localFrame = PairFrame.nil;
			if ((exp != Compound.nil)) {
				localFrame = localFrame.addBinding(new Binding(Symbols.IdSymbol, (Flowable) exp.car));
				exp = exp.cdr;
			} else
				return KStream.theEmptyStream;
			return BindParamsSegment(exp, exp, localFrame, env, globals);
		}
		public Flowable BindParamsSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			// Wraps the remaining list as a SegmentAtom that ends at nil. This lets params be
			// spliced into an argument list through crossAppend rather than arriving as one nested
			// list.
			return cframe = cframe.addBinding(new Binding(Symbols.Params, (Flowable) new SegmentAtom(exp, (Compound) Compound.nil)));
		}
		public Flowable EvaluateBody(Environment env, Globals globals) {
			// Calls (symbol? id). If that answers FALSE, id is applied with no arguments and its
			// result is consed in front of the spliced params for set-param-on-ewi. Otherwise
			// format gets nil, the not-found template and (symbol->string id), so an id of foo
			// yields a message naming foo.
			return env.lookupVariable(Symbols.SymbolPredicate).apply(env.lookupVariable(Symbols.IdSymbol).crossCons((Flowable) Compound.nil), null, globals).getHead() == Globals.FALSE ? env.lookupVariable(Symbols.SetParamOnEwi).apply(env.lookupVariable(Symbols.IdSymbol).apply((Compound) Compound.nil, null, globals).crossCons(env.lookupVariable(Symbols.Params).crossAppend((Flowable) Compound.nil)), null, globals) : env.lookupVariable(Symbols.Format).apply(((Sexp) Compound.nil).crossCons(((Sexp) Literals.StringResourceNotFoundMessage).crossCons(env.lookupVariable(Symbols.SymbolToString).apply(env.lookupVariable(Symbols.IdSymbol).crossCons((Flowable) Compound.nil), null, globals).crossCons((Flowable) Compound.nil))), null, globals);
		}
		public Flowable BindSingleArgument(Compound exp, Environment env, Globals globals) {
			Frame localFrame = PairFrame.nil;
			// Accepts exactly one argument. An empty list, or a list with a second element, yields
			// the empty stream.
			if (!((exp == Compound.nil) || (exp.cdr != Compound.nil))) {
				return EvaluateArgument(exp.car, localFrame, env, globals);
			} else
				return KStream.theEmptyStream;
		}
		public Flowable EvaluateArgument(Sexp exp, Frame cframe, Environment env, Globals globals) {
			Flowable streamSolutions = null;
			streamSolutions = CheckExpression(exp, cframe, env, globals);
			// Each solution frame from CheckExpression goes through call with label 0. That step
			// adds original-structure, bound to the input exp as it was before the check.
			return streamSolutions.flatmap(new GenericInternalFunction(this, 0, new object[] {exp, env, globals}));
		}
		public Flowable BindOriginalStructure(Sexp exp, Frame cframe, Environment env, Globals globals) {
			cframe = cframe.addBinding(new Binding(Symbols.OriginalStructure, (Flowable) exp));
			return cframe;
		}
		public Flowable CheckExpression(Sexp exp, Frame cframe, Environment env, Globals globals) {
			// wfeCheckExpression returns null for rejected input, which gives the empty stream.
			// Otherwise its result, cast to Compound, is split into functor and rest.
			if ((exp = WfeHelper.wfeCheckExpression(exp)) != null) {
				return BindFunctorAndRest((Compound) exp, cframe, env, globals);
			} else
				return KStream.theEmptyStream;
		}
		public Flowable BindFunctorAndRest(Compound exp, Frame cframe, Environment env, Globals globals) {
			// An empty checked expression has no functor, so it yields the empty stream.
			if ((exp != Compound.nil)) {
				cframe = cframe.addBinding(new Binding(Symbols.Functor, (Flowable) exp.car));
				exp = exp.cdr;
			} else
				return KStream.theEmptyStream;
			return BindRestSegment(exp, exp, cframe, env, globals);
		}
		public Flowable BindRestSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			return cframe = cframe.addBinding(new Binding(Symbols.Rest, (Flowable) new SegmentAtom(exp, (Compound) Compound.nil)));
		}
		public Flowable DefineNewRest(Environment env, Globals globals) {
			((Sexp) env.defineVariable(Symbols.NewRest, env.lookupVariable(Symbols.MapSegment).apply(new MapSegmentClosure(2, env, globals).crossCons(env.lookupVariable(Symbols.Rest).crossCons((Flowable) Compound.nil)), null, globals))).forceAllSolutions();
			((Sexp) env.defineVariable(Symbols.Result, env.lookupVariable(Symbols.Eval).apply(env.lookupVariable(Symbols.Functor).crossCons(((Sexp) env.optimize()).crossCons((Flowable) Compound.nil)), null, globals).apply(env.lookupVariable(Symbols.NewRest).crossAppend((Flowable) Compound.nil), null, globals))).forceAllSolutions();
			return env.lookupVariable(Symbols.Result);
		}
		public Flowable BindSingleValue(Compound exp, Environment env, Globals globals) {
			Frame localFrame = PairFrame.nil;
			// Uses the same one-argument rule as BindSingleArgument, and binds the single value to
			// x.
			if ((exp == Compound.nil) || (exp.cdr != Compound.nil)) {
				return KStream.theEmptyStream;
			} else {
				localFrame = localFrame.addBinding(new Binding(Symbols.XSymbol, (Flowable) exp.car));
				return localFrame;
			}
		}
		public Flowable EvalDepthFirstCall(Environment env, Globals globals) {
			return env.lookupVariable(Symbols.EvalDepthFirst).apply(env.lookupVariable(Symbols.XSymbol).crossCons((Flowable) Compound.nil), null, globals);
		}
		public Flowable BindSingleDatum(Compound exp, Environment env, Globals globals) {
			Frame localFrame = PairFrame.nil;
			if ((exp == Compound.nil) || (exp.cdr != Compound.nil)) {
				return KStream.theEmptyStream;
			} else {
				localFrame = localFrame.addBinding(new Binding(Symbols.XSymbol, (Flowable) exp.car));
				return localFrame;
			}
		}
		public Flowable DefineEvalResult(Environment env, Globals globals) {
			((Sexp) env.defineVariable(Symbols.Result, env.lookupVariable(Symbols.Eval).apply(env.lookupVariable(Symbols.XSymbol).crossCons(((Sexp) env.optimize()).crossCons((Flowable) Compound.nil)), null, globals))).forceAllSolutions();
			return env.lookupVariable(Symbols.Result);
		}
		/// <summary>
		/// Selects which of the four bodies apply runs. It is set only by the constructor and
		/// carried over by getcopy.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// globals is not stored. Every body gets globals from apply's parameter or from call's
		/// state array.
		/// </summary>
		public MapSegmentClosure(int cid, Environment env, Globals globals) : base(env) {
			closureid = cid;
		}
		/// <summary>
		/// Continuation entry reached through GenericInternalFunction. Labels 1 and 2 get a stream
		/// whose head is a frame, with state {globals}; they adjoin that frame and run
		/// DefineNewRest or EvaluateBody. Label 0 gets the frame itself, with state {exp, env,
		/// globals}.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg) {
			Flowable temp = null;
			switch (label) {
				case 2:
					// addjoinresult is a static field on InternalFunction, so the adjoined
					// environment is written to shared state before being passed to the body.
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					temp = EvaluateBody(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				case 1:
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					temp = DefineNewRest(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				case 0:
					temp = BindOriginalStructure((Sexp) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
			}
			return temp;
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals) {
			Flowable result = null;
			Flowable theframeorempty = null;
			bool switch_3 = false;
			// Each case binds args into a frame. A result identical to theEmptyStream means the
			// arguments did not match, and result is left for the fallback below.
			switch (closureid) {
				case 2:
					theframeorempty = BindSingleValue(args, env, globals);
					switch_3 = (theframeorempty != KStream.theEmptyStream);
					if (switch_3) {
						result = EvalDepthFirstCall(env.adjoin((Frame) theframeorempty.getHead()), globals);
					}
					break;
				case 3:
					theframeorempty = BindIdAndSegment(args, env, globals);
					switch_3 = (theframeorempty != KStream.theEmptyStream);
					if (switch_3) {
						// When exp is CallxOperator, the body is deferred through flatmap over the
						// frame stream instead of being run at once on the head frame.
						switch_3 = (exp != Symbols.CallxOperator);
						if (switch_3) {
							result = EvaluateBody(env.adjoin((Frame) theframeorempty.getHead()), globals);
						} else
							result = theframeorempty.flatmap(new GenericInternalFunction(this, 2, new object[] {globals}));
					}
					break;
				case 1:
					theframeorempty = BindSingleArgument(args, env, globals);
					switch_3 = (theframeorempty != KStream.theEmptyStream);
					if (switch_3) {
						switch_3 = (exp != Symbols.CallxOperator);
						if (switch_3) {
							result = DefineNewRest(env.adjoin((Frame) theframeorempty.getHead()), globals);
						} else
							result = theframeorempty.flatmap(new GenericInternalFunction(this, 1, new object[] {globals}));
					}
					break;
				case 0:
					theframeorempty = BindSingleDatum(args, env, globals);
					switch_3 = (theframeorempty != KStream.theEmptyStream);
					if (switch_3) {
						result = DefineEvalResult(env.adjoin((Frame) theframeorempty.getHead()), globals);
					}
					break;
			}
			// Fallback for unmatched arguments. Under CallxOperator it returns the empty stream, a
			// symbol exp is returned as is, and any other exp raises OutOfTheLanguageException.
			switch_3 = (theframeorempty == KStream.theEmptyStream);
			if (switch_3) {
				switch_3 = (exp == Symbols.CallxOperator);
				if (switch_3) {
					result = KStream.theEmptyStream;
				} else {
					switch_3 = (exp is SymbolAtom);
					if (switch_3) {
						result = exp;
					} else
						throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
				}
			}
			return result;
		}
		/// <summary>
		/// Rebinds the same closure id to another environment. Passing null globals is harmless
		/// because the constructor does not store them.
		/// </summary>
		public override ClosureAtom getcopy(Environment env) {
			return new MapSegmentClosure(closureid, env, null);
		}
	}
}
