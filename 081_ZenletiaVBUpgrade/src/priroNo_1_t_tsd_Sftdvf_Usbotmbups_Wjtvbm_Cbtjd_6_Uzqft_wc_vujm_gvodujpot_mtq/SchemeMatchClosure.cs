/*
 * Implements a closure whose behaviour is picked by an integer id: each id first matches the
 * argument list into a frame of bindings, then evaluates a body in the closure's environment
 * extended with that frame. Ids 0 and 3 take exactly one argument and return it. Ids 1 and 2 match
 * the sole argument against a nested matcher (an empty with-expression, or a dot-with holding one
 * value bound to Id) and build a result by applying operators looked up in the environment. When
 * the call expression is CallXOperator, every matching frame is expanded through flatmap, which
 * calls back into call with a label; otherwise only the first frame is used. A failed match yields
 * an empty stream, the expression itself when it is a symbol, or an exception.
 */
using System;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot_mtq {
	[Serializable()]
	public class SchemeMatchClosure : ClosureAtom {
		/// <summary>
		/// Ids other than 0 to 3 leave the match result null, which is not the empty stream, so
		/// apply returns null for them.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// The globals argument is ignored here, which is why getcopy can pass null.
		/// </summary>
		public SchemeMatchClosure(int cid, Environment env, Globals globals) : base(env) {
			closureid = cid;
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals) {
			Flowable result = null;
			Flowable pattmatchreturnst = null;
			bool endcondition;
			// Each case stores its match stream in pattmatchreturnst; the check after the switch
			// relies on that value to detect failure.
			switch (closureid) {
				case 3:
				{
					pattmatchreturnst = BindFirstArgument(args, env, globals);
					endcondition = pattmatchreturnst==KStream.theEmptyStream;
					if(!endcondition) {
						result = LookupFirstArgument(env.adjoin(pattmatchreturnst.getHead() as Frame), globals);
					}
					break;
				}
				case 2:
				{
					pattmatchreturnst = MatchArguments(args, env, globals);
					endcondition = pattmatchreturnst==KStream.theEmptyStream;
					if(endcondition==false) {
						// With CallXOperator the whole stream of frames is expanded through call
						// with label 1 and the resulting streams are joined; without it, only the
						// head frame is used.
						endcondition = exp==Symbols.CallXOperator;
						if(!endcondition) {
							result = ExpandCartesianProduct(env.adjoin(pattmatchreturnst.getHead() as Frame), globals);
						} else {
							result = pattmatchreturnst.flatmap(new GenericInternalFunction(this, 1, new System.Object[] {globals}));
						}
					}
					break;
				}
				case 1:
				{
					pattmatchreturnst = MatchRestArguments(args, env, globals);
					endcondition = pattmatchreturnst==KStream.theEmptyStream;
					if(endcondition==false) {
						// Same split as case 2, but with label 0 so call routes each frame to
						// ExpandProductPair.
						endcondition = exp==Symbols.CallXOperator;
						if(!endcondition) {
							result = ExpandProductPair(env.adjoin(pattmatchreturnst.getHead() as Frame), globals);
						} else {
							result = pattmatchreturnst.flatmap(new GenericInternalFunction(this, 0, new System.Object[] {globals}));
						}
					}
					break;
				}
				case 0:
				{
					pattmatchreturnst = BindSingleArgument(args, env, globals);
					endcondition = pattmatchreturnst==KStream.theEmptyStream;
					if(endcondition==false) {
						result = LookupSingleArgument(env.adjoin(pattmatchreturnst.getHead() as Frame), globals);
					}
					break;
				}
			}
			// Failure handling: CallXOperator gets an empty stream, a symbol expression is
			// returned unevaluated, and anything else is rejected with OutOfTheLanguageException.
			endcondition = pattmatchreturnst==KStream.theEmptyStream;
			if(endcondition) {
				endcondition = exp==Symbols.CallXOperator;
				if(endcondition) {
					result = KStream.theEmptyStream;
				} else {
					endcondition = exp is SymbolAtom;
					if(endcondition) {
						result = exp;
					} else {
						throw(new OutOfTheLanguageException(exp));
					}
				}
			}
			return result;
		}
		/// <summary>
		/// Labels match the GenericInternalFunction instances built in apply: 1 for case 2 and 0
		/// for case 1; state[0] carries the Globals passed there.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg) {
			Flowable result = null;
			switch (label) {
				case 1:
				{
					// The extended environment is also stored in the static
					// InternalFunction.addjoinresult, so its last value is shared across all
					// callers.
					InternalFunction.addjoinresult = env.adjoin(arg.getHead() as Frame);
					result = ExpandCartesianProduct(InternalFunction.addjoinresult, state[0] as Globals);
					break;
				}
				case 0:
				{
					InternalFunction.addjoinresult = env.adjoin(arg.getHead() as Frame);
					result = ExpandProductPair(InternalFunction.addjoinresult, state[0] as Globals);
					break;
				}
			}
			return result;
		}
		public Flowable BindFirstArgument(Compound exp, Environment env, Globals globals) {
			Frame result = null;
			result = PairFrame.nil;
			// True only for a list of exactly one element: (x) passes, while () and (x y) both
			// fail and give the empty stream.
			bool endcondition = !(exp==Compound.nil || exp.cdr!=Compound.nil);
			if(endcondition) {
				result = result.addBinding(new Binding(Symbols.Other, exp.car as Flowable));
				return result;
			}
			return KStream.theEmptyStream;
		}
		public Flowable LookupFirstArgument(Environment env, Globals globals) {
			return env.lookupVariable(Symbols.Other);
		}
		[Serializable()]
		public class SingleBindingMatcher : SchMatcherFunc {
			private Environment env = null;
			public SingleBindingMatcher(Environment e) {
				env = e;
			}
			public Flowable MatchCheckedExpression(Sexp exp, Frame cframe, Environment env, Globals globals) {
				// A null result from the functor check is treated as no match, so only
				// DotWithSymbol forms go on to bind their argument.
				exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.DotWithSymbol);
				bool endcondition = exp != null;
				if(endcondition) {
					return BindHeadOfRest((exp as Compound).cdr, cframe, env, globals);
				}
				return KStream.theEmptyStream;
			}
			public Flowable BindHeadOfRest(Compound exp, Frame cframe, Environment env, Globals globals) {
				// The dot-with must carry exactly one argument, which is bound to Id in the
				// caller's frame.
				bool endcondition = !(exp==Compound.nil || exp.cdr!=Compound.nil);
				if(endcondition) {
					cframe = cframe.addBinding(new Binding(Symbols.Id, exp.car as Flowable));
					return cframe;
				}
				return KStream.theEmptyStream;
			}
			public override Flowable match(Sexp exp, Frame cframe, Environment env, Globals globals) {
				return MatchCheckedExpression(exp, cframe, env, globals);
			}
		}
		public Flowable MatchArguments(Compound exp, Environment env, Globals globals) {
			Frame result = null;
			result = PairFrame.nil;
			bool endcondition = !(exp==Compound.nil || exp.cdr!=Compound.nil);
			if(endcondition) {
				// Matching starts from an empty frame, and the resulting stream is passed through
				// SchMatcherInternalFunction using the same matcher and argument, so each frame
				// can bind Sch as well as Id.
				return (new MatchSchArgs()).apply(new SchMatcherFuncList(new SingleBindingMatcher( env), null), exp.car, result, env, globals).flatmap(new SchMatcherInternalFunction(Symbols.Sch, new SchMatcherFuncList(new SingleBindingMatcher( env), null), exp.car, env));
			}
			return KStream.theEmptyStream;
		}
		public Flowable ExpandCartesianProduct(Environment env, Globals globals) {
			// Builds EliminateDotWiths(Caret(Sch, Dot(GetFirstElementFromWithExpressionStack(),
			// Id))), with every operator resolved from the environment the match frame extended.
			return env.lookupVariable(Symbols.EliminateDotWiths).apply(env.lookupVariable(Symbols.CaretSymbol).apply(env.lookupVariable(Symbols.Sch).crossCons(env.lookupVariable(Symbols.DotSymbol).apply(env.lookupVariable(Symbols.GetFirstElementFromWithExpressionStack).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(Symbols.Id).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals);
		}
		[Serializable()]
		public class EmptyListMatcher : SchMatcherFunc {
			private Environment env = null;
			public EmptyListMatcher(Environment e) {
				env = e;
			}
			public Flowable MatchEmptyExpression(Sexp exp, Frame cframe, Environment env, Globals globals) {
				// Only forms headed by WithExpressionSymbol are checked further.
				exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.WithExpressionSymbol);
				bool endcondition = exp != null;
				if(endcondition) {
					return MatchEmptyList((exp as Compound).cdr, cframe, env, globals);
				}
				return KStream.theEmptyStream;
			}
			public Flowable MatchEmptyList(Compound exp, Frame cframe, Environment env, Globals globals) {
				// Matches only a with-expression with no arguments, and adds no bindings of its
				// own.
				bool endcondition = exp==Compound.nil;
				if(endcondition) {
					return cframe;
				}
				return KStream.theEmptyStream;
			}
			public override Flowable match(Sexp exp, Frame cframe, Environment env, Globals globals) {
				return MatchEmptyExpression(exp, cframe, env, globals);
			}
		}
		public Flowable MatchRestArguments(Compound exp, Environment env, Globals globals) {
			Frame result = null;
			result = PairFrame.nil;
			bool endcondition = !(exp==Compound.nil || exp.cdr!=Compound.nil);
			if(endcondition) {
				// Same shape as MatchArguments, but the matcher accepts only an empty
				// with-expression, so Id is never bound on this path.
				return (new MatchSchArgs()).apply(new SchMatcherFuncList(new EmptyListMatcher( env), null), exp.car, result, env, globals).flatmap(new SchMatcherInternalFunction(Symbols.Sch, new SchMatcherFuncList(new EmptyListMatcher( env), null), exp.car, env));
			}
			return KStream.theEmptyStream;
		}
		public Flowable ExpandProductPair(Environment env, Globals globals) {
			// Builds EliminateDotWiths(Caret(Sch, GetFirstElementFromWithExpressionStack())),
			// which needs only the Sch binding from the match.
			return env.lookupVariable(Symbols.EliminateDotWiths).apply(env.lookupVariable(Symbols.CaretSymbol).apply(env.lookupVariable(Symbols.Sch).crossCons(env.lookupVariable(Symbols.GetFirstElementFromWithExpressionStack).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals);
		}
		public Flowable BindSingleArgument(Compound exp, Environment env, Globals globals) {
			Frame result = null;
			result = PairFrame.nil;
			// Same one-argument test as BindFirstArgument; that argument is bound to Other, which
			// LookupSingleArgument then returns.
			bool endcondition = !(exp==Compound.nil || exp.cdr!=Compound.nil);
			if(endcondition) {
				result = result.addBinding(new Binding(Symbols.Other, exp.car as Flowable));
				return result;
			}
			return KStream.theEmptyStream;
		}
		public Flowable LookupSingleArgument(Environment env, Globals globals) {
			return env.lookupVariable(Symbols.Other);
		}
		public override ClosureAtom getcopy(Environment env) {
			// The copy keeps the id and takes the new environment, so it runs the same branch over
			// different bindings.
			return new SchemeMatchClosure(closureid, env, null);
		}
	}
}
