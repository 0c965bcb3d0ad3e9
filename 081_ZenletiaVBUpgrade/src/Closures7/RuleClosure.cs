/*
 * Runs four pattern-directed rules that rewrite an expression tree, plus two type properties that
 * recognise expression shapes. Each rule in RuleClosure matches its argument list into a Frame of
 * bindings or the empty stream; on a match, the rule's body runs in the closure environment
 * extended with that frame. The functor rule matches a compound into functor and rest, maps the
 * depth-first rule over the rest, and then applies the evaluated functor to the mapped results.
 * The two Property classes register themselves under one type name, so AMHelper.isType checks
 * against that name can reach either.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
namespace Zenletia.VBUpgrade.Closures7 {
    /// <summary>
    /// A closure whose rule is chosen by closureid: 0 evaluates, 1 rebuilds a functor call, 2
    /// evaluates depth-first, and 3 distributes a pixels-to-twips conversion.
    /// </summary>
    [Serializable]
    public class RuleClosure : ClosureAtom {
		/// <summary>
		/// Selects the match/body pair in apply and is carried over by getcopy; ids outside 0 to 3
		/// match no case.
		/// </summary>
		public int closureid = 0;
		public RuleClosure(int cid, Environment env, Globals globals) : base(env) {
			closureid = cid;
		}
		/// <summary>
		/// Only the first matching frame is used, except in case 1 under CallXOperatorSymbol, where
		/// every frame from the match stream is run through FunctorBody.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals) {
			Flowable ret = null;
			Flowable searchres = null;
			bool __test;
			switch (closureid) {
			case 2:
				searchres = MatchDepthFirstArgs(args, env, globals);
				__test = searchres != KStream.theEmptyStream;
				if (__test) {
					ret = DepthFirstBody(env.adjoin((Frame) searchres.getHead()), globals);
				}
				break;
			case 3:
				searchres = MatchDistributeArgs(args, env, globals);
				__test = searchres != KStream.theEmptyStream;
				if (__test) {
					ret =  DistributeBody(env.adjoin((Frame) searchres.getHead()), globals);
				}
				break;
			case 1:
				searchres = MatchFunctorArgs(args, env, globals);
				__test = searchres != KStream.theEmptyStream;
				if (__test) {
					__test = exp != RuleSymbols.CallXOperatorSymbol;
					if (__test) {
						ret =  FunctorBody(env.adjoin((Frame) searchres.getHead()), globals);
					} else {
						// Label 1 routes each frame back through call, which adjoins it and runs
						// FunctorBody with the globals stored in the state array.
						ret = searchres.flatmap(new GenericInternalFunction(this, 1, new Object[] {globals}));
					}
				}
				break;
			case 0:
				searchres = MatchEvalArgs(args, env, globals);
				__test = searchres != KStream.theEmptyStream;
				if (__test) {
					ret =  EvalBody(env.adjoin((Frame) searchres.getHead()), globals);
				}
				break;
			}
			// With no match, a CallXOperatorSymbol caller receives an empty stream, a symbol
			// expression is returned unchanged, and any other expression is rejected as outside
			// the language.
			__test = searchres == KStream.theEmptyStream;
			if (__test) {
				__test = exp == RuleSymbols.CallXOperatorSymbol;
				if (__test) {
					ret =  KStream.theEmptyStream;
				} else {
					__test = exp is SymbolAtom;
					if (__test) {
						ret = exp;
					} else {
						throw new OutOfTheLanguageException(exp);
					}
				}
			}
			return ret;
		}
		/// <summary>
		/// The constructor ignores globals, so passing null here loses nothing.
		/// </summary>
		public override ClosureAtom getcopy(Environment env) {
			return new RuleClosure(closureid, env, null);
		}
		/// <summary>
		/// Dispatches the continuations that GenericInternalFunction instances built in this class
		/// invoke; the state layout depends on the label: [globals] for 1 and [exp, env, globals]
		/// for 0.
		/// </summary>
		public override Flowable call(int label, Object[] state, Sexp arg) {
			Flowable retf = null;
			switch (label) {
			case 1:
				InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
				retf = FunctorBody (InternalFunction.addjoinresult, (Globals)((object[])state)[0]);
				break;
			case 0:
				retf = BindOriginalStructure((Sexp)((object[])state)[0], (Frame)arg, (Environment)((object[])state)[1], (Globals)((object[])state)[2]);
				break;
			}
			return retf;
		}
		/// <summary>
		/// Requires exactly two arguments: a pixels-to-twips reference and a twips-to-pixels
		/// expression, with only the second bound as Expr. For example, (r e) binds Expr to e when
		/// both type checks hold.
		/// </summary>
		public Flowable MatchDistributeArgs(Compound exp, Environment env, Globals globals) {
			Frame cframe = PairFrame.nil;
			bool _test = exp.Length() == 2;
			if (_test) {
				// The checks run in argument order, and the first failure returns the empty stream
				// without testing the second argument.
				_test = !AMHelper.isType(RuleSymbols.RulePixelsToTwipsRefSymbol, exp.car, env, globals);
				if (_test) {
					return KStream.theEmptyStream;
				}
				exp = exp.cdr;
				_test = !AMHelper.isType(RuleSymbols.TwipsToPixelsExpressionSymbol, exp.car, env, globals);
				if (_test) {
					return KStream.theEmptyStream;
				}
				cframe = cframe.addBinding(new Binding(RuleSymbols.ExprSymbol, (Flowable) exp.car));
				return cframe;
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Calls whatever DistributePixelsToTwips is bound to with the one-element argument list
		/// (Expr).
		/// </summary>
		public Flowable DistributeBody(Environment env, Globals globals) {
			return env.lookupVariable(RuleSymbols.DistributePixelsToTwipsSymbol).apply(env.lookupVariable(RuleSymbols.ExprSymbol).crossCons(Compound.nil), null, globals);
		}
		public Flowable MatchFunctorArgs(Compound exp, Environment env, Globals globals) {
			Frame cframe = PairFrame.nil;
			// The test is true for zero arguments or for more than one, so only a single-argument
			// call reaches MatchStructure.
			bool _test = exp == Compound.nil || exp.cdr != Compound.nil;
			if (!_test) {
				return MatchStructure(exp.car, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchStructure(Sexp exp, Frame cframe, Environment env, Globals globals) {
			Flowable expdomain = null;
			expdomain = MatchFunctorExpression(exp, cframe, env, globals);
			// Each frame produced by the functor match is extended with the original, unchecked
			// expression through call label 0.
			return expdomain.flatmap(new GenericInternalFunction(this, 0, new Object[] {exp, env, globals}));
		}
		public Flowable BindOriginalStructure(Sexp exp, Frame cframe, Environment env, Globals globals) {
			cframe = cframe.addBinding(new Binding(RuleSymbols.OriginalStructureSymbol, (Flowable) exp));
			return cframe;
		}
		/// <summary>
		/// Matching continues only when the well-formedness check returns a non-null expression,
		/// which is then treated as a compound.
		/// </summary>
		public Flowable MatchFunctorExpression(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeCheckExpression(exp)) != null) {
				return MatchFunctor((Compound) exp, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
        /// <summary>
        /// For (f a b), this binds Functor to f and leaves (a b) for MatchRest; an empty compound
        /// yields no match.
        /// </summary>
        public Flowable MatchFunctor(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil) {
				cframe = cframe.addBinding(new Binding(RuleSymbols.FunctorSymbol, (Flowable) exp.car));
				exp = exp.cdr;
			} else {
				return KStream.theEmptyStream;
			}
			return MatchRest(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Binds Rest to a segment over the remaining elements, so (a b) becomes one segment value
		/// rather than separate bindings.
		/// </summary>
		public Flowable MatchRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			return cframe = cframe.addBinding(new Binding(RuleSymbols.RestSymbol, (Flowable) new SegmentAtom(exp, Compound.nil)));
		}
		/// <summary>
		/// Defines NewRest by mapping a depth-first rule closure over Rest. It then evaluates
		/// Functor in the optimized environment and applies the result to the spliced NewRest
		/// elements. forceAllSolutions makes both definitions fully evaluated before Result is read
		/// back.
		/// </summary>
		public Flowable FunctorBody(Environment env, Globals globals) {
			((Sexp)((object)env.defineVariable(RuleSymbols.NewRestSymbol, env.lookupVariable(RuleSymbols.MapSegmentSymbol).apply(new RuleClosure(2, env, globals).crossCons(env.lookupVariable(RuleSymbols.RestSymbol).crossCons(Compound.nil)), null, globals)))).forceAllSolutions();
			((Sexp)((object)env.defineVariable(RuleSymbols.ResultSymbol, env.lookupVariable(RuleSymbols.EvalSymbol).apply(env.lookupVariable(RuleSymbols.FunctorSymbol).crossCons(((Sexp)env.optimize()).crossCons(Compound.nil)), null, globals).apply(env.lookupVariable(RuleSymbols.NewRestSymbol).crossAppend(Compound.nil), null, globals)))).forceAllSolutions();
			return (Flowable) env.lookupVariable(RuleSymbols.ResultSymbol);
		}
		/// <summary>
		/// Succeeds only on a single argument, which is bound to X.
		/// </summary>
		public Flowable MatchDepthFirstArgs(Compound exp, Environment env, Globals globals) {
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil) {
				cframe = cframe.addBinding(new Binding(RuleSymbols.XSymbol, (Flowable) exp.car));
				return cframe;
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Returns the stream from EvalDepthFirst applied to (X) without forcing it.
		/// </summary>
		public Flowable DepthFirstBody(Environment env, Globals globals) {
			return env.lookupVariable(RuleSymbols.EvalDepthFirstSymbol).apply(env.lookupVariable(RuleSymbols.XSymbol).crossCons(Compound.nil), null, globals);
		}
		/// <summary>
		/// Matches exactly like MatchDepthFirstArgs, binding the single argument to X.
		/// </summary>
		public Flowable MatchEvalArgs(Compound exp, Environment env, Globals globals) {
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil) {
				cframe = cframe.addBinding(new Binding(RuleSymbols.XSymbol, (Flowable) exp.car));
				return cframe;
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Evaluates X against the optimized environment, forces all solutions into Result, and
		/// returns that binding.
		/// </summary>
		public Flowable EvalBody(Environment env, Globals globals) {
			((Sexp)((object)env.defineVariable(RuleSymbols.ResultSymbol, env.lookupVariable(RuleSymbols.EvalSymbol).apply(env.lookupVariable(RuleSymbols.XSymbol).crossCons(((Sexp)env.optimize()).crossCons(Compound.nil)), null, globals)))).forceAllSolutions();
			return (Flowable) env.lookupVariable(RuleSymbols.ResultSymbol);
		}
    }
	[Serializable]
    public class TypedPairProperty : Property {
        /// <summary>
        /// Constructing the property registers it in the environment under
        /// PixelsToTwipsYExpression, alongside any earlier property of that name.
        /// </summary>
        public TypedPairProperty(Environment e, Globals g) {
			this.env = e;
			this.globals = g;
			this.type = RuleSymbols.PixelsToTwipsYExpressionSymbol;
			this.env.defineVariable(RuleSymbols.PixelsToTwipsYExpressionSymbol, this);
		}
		/// <summary>
		/// Matches shapes like (CallOp ref (ParamOp p)) and returns an empty frame, so a success
		/// adds no bindings.
		/// </summary>
		public override Flowable smatch(Sexp exp, Environment env, Globals globals) {
			Flowable ret = null;
			Frame cframe = PairFrame.nil;
			ret = MatchCallOp(exp, cframe, env, globals);
			return ret;
		}
		public Flowable MatchCallOp(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.CallOpSymbol)) != null) {
				return MatchCallOpArgs(((Compound)exp).cdr, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The first argument must satisfy the PixelsToTwipsYRef type, and exactly one more
		/// argument must follow it.
		/// </summary>
		public Flowable MatchCallOpArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
			bool _test = exp == Compound.nil;
			if (!_test) {
				_test = !AMHelper.isType(RuleSymbols.PixelsToTwipsYRefSymbol, exp.car, env, globals);
				if (_test) {
					return KStream.theEmptyStream;
				}
				exp = exp.cdr;
			} else {
				return KStream.theEmptyStream;
			}
			_test = (exp == Compound.nil || exp.cdr != Compound.nil);
			if (!_test) {
				return MatchParamOp(exp.car, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchParamOp(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.ParamOpSymbol)) != null) {
				return MatchParamOpArgs(((Compound)exp).cdr, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
	    /// <summary>
	    /// The ParamOp must have exactly one argument; the argument itself is not inspected.
	    /// </summary>
	    public Flowable MatchParamOpArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil && exp.cdr == Compound.nil) {
				return cframe;
			} else {
				return KStream.theEmptyStream;
			}
		}
    }
	[Serializable]
    public class SingleTypeProperty : Property {
        /// <summary>
        /// Registers under the same name as TypedPairProperty; the environment keeps both and tries
        /// whichever is constructed last first.
        /// </summary>
        public SingleTypeProperty(Environment e, Globals g) {
			this.env = e;
			this.globals = g;
			this.type = RuleSymbols.PixelsToTwipsYExpressionSymbol;
			this.env.defineVariable(RuleSymbols.PixelsToTwipsYExpressionSymbol, this);
		}
		public override Flowable smatch(Sexp exp, Environment env, Globals globals) {
			Flowable ret = null;
			Frame cframe = PairFrame.nil;
			ret = MatchCastOp(exp, cframe, env, globals);
			return ret;
		}
		/// <summary>
		/// Matches (CastOp t e) without inspecting t and returns an empty frame on success.
		/// </summary>
		public Flowable MatchCastOp(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.CastOpSymbol)) != null) {
				return MatchCastOpArgs(((Compound)exp).cdr, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchCastOpArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
			bool _test = exp.Length() == 2;
			if (_test) {
				exp = exp.cdr;
				// This type check uses the same name both properties register under, so the cast's
				// operand is tested recursively against these shapes.
				_test = !AMHelper.isType(RuleSymbols.PixelsToTwipsYExpressionSymbol, exp.car, env, globals);
				if (_test) {
					return KStream.theEmptyStream;
				}
				return cframe;
			} else {
				return KStream.theEmptyStream;
			}
		}
    }
}
