/*
 * Implements four query closures, and the closureid field picks which one apply runs. Each case
 * first matches its arguments into a stream of binding frames. When the stream is not empty, the
 * first frame is joined onto the captured environment and a body computes the answer. When the
 * call expression is MigrationSymbols.CallXOperator, some cases instead flatmap every frame
 * through call(), using numbered labels as continuations. When the stream is empty, apply falls
 * back to an empty stream, to the call expression itself, or to an exception.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_tubufnfout_mtq {
	/// <summary>
	/// A serializable closure atom; getcopy keeps closureid, so a copy dispatches to the same case.
	/// </summary>
	[Serializable]
	public class QueryClosure : ClosureAtom {

		#region Constructors
		/// <summary>
		/// Selects the case in apply, 0 to 3; any other value matches no case, so the empty-stream
		/// fallback is not reached either.
		/// </summary>
		public int closureid = 0;

		/// <summary>
		/// The globals argument is not stored, so getcopy can pass null for it.
		/// </summary>
		public QueryClosure(int cid, Environment env, Globals globals) : base(env) {
			closureid = cid;
		}
		#endregion

		#region Public and Private Methods

		/// <summary>
		/// Each case compares its match result against KStream.theEmptyStream by reference, so a
		/// failed match must return that exact singleton.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals) {
			Flowable unandbindingframes = null;

			switch (closureid) {
			case 3:
				unandbindingframes = EvaluateHead(args, env, globals);
				if (unandbindingframes != KStream.theEmptyStream) {
					// For an ordinary call only the first matching frame is used; for
					// CallXOperator label 8 of call() runs ApplyCollectedList once per frame.
					if (exp != MigrationSymbols.CallXOperator) {
						return ApplyCollectedList(env.adjoin((Frame)unandbindingframes.getHead()), globals);
					} else {
						return unandbindingframes.flatmap(new GenericInternalFunction(this,8,new Object[]{
globals}));
					}
				}

				break;

			case 2:

				// Case 2 takes no arguments: with an empty list it runs under an empty frame, and
				// with any arguments it fails to the fallback.
				if (args == Compound.nil) {
					unandbindingframes = PairFrame.nil;
					return RunCheckedBranch(env.adjoin((Frame)unandbindingframes.getHead()), globals);
				} else {
					unandbindingframes = KStream.theEmptyStream;
				}

				break;

			case 1:
				unandbindingframes = ParseFirstTerm(args, env, globals);
				if (unandbindingframes != KStream.theEmptyStream) {
					if (exp != MigrationSymbols.CallXOperator) {
						return TestCollection(env.adjoin((Frame)unandbindingframes.getHead()), globals);
					} else {
						return unandbindingframes.flatmap(new GenericInternalFunction(this,1,new Object[]{
globals}));
					}
				}

				break;

			case 0:
				// Case 0 accepts any single argument and always answers FALSE when it matches.
				unandbindingframes = ReturnFrameIfAny(args, env, globals);
				if (unandbindingframes != KStream.theEmptyStream) {
					return ReturnFalse(env.adjoin((Frame)unandbindingframes.getHead()), globals);
				}

				break;


			}



			// For a failed match the result depends on the call expression: an empty stream for
			// CallXOperator, the expression itself if it is a symbol, otherwise
			// OutOfTheLanguageException.
			if (unandbindingframes == KStream.theEmptyStream) {
				if (exp == MigrationSymbols.CallXOperator) {
					return KStream.theEmptyStream;
				} else if (exp is SymbolAtom ){
					return exp;
				} else {
					throw new OutOfTheLanguageException(exp);
				}
			}

			return null;
		}


		/// <summary>
		/// Accepts exactly one argument; for example, an empty list or a two-element list yields
		/// the empty stream.
		/// </summary>
		public Flowable EvaluateHead(Compound exp, Environment env, Globals globals) {
			Frame cframe = PairFrame.nil;

			if (exp != Compound.nil && exp.cdr == Compound.nil) {
				return EvaluateExpression(exp.car, cframe, env, globals);
			}

			return KStream.theEmptyStream;
		}

		/// <summary>
		/// The argument must be a well-formed FunTypeSymbol functor form; its operands, minus the
		/// functor, go on to BindArguments.
		/// </summary>
		public Flowable EvaluateExpression(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.FunTypeSymbol)) != null) {
				return BindArguments(((Compound)exp).cdr, cframe, env, globals);
			}

			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Binds TypeSymbol to the first operand and hands the rest to BindSegment; an operand list
		/// with no elements fails the match.
		/// </summary>
		public Flowable BindArguments(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil) {
				cframe = cframe.addBinding(new Binding(MigrationSymbols.TypeSymbol, exp.car));
				exp = exp.cdr;
			} else {
				return KStream.theEmptyStream;
			}
			return BindSegment(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Binds Rest to a segment holding all remaining operands, which may be none, and returns
		/// that frame as a one-frame result.
		/// </summary>
		public Flowable BindSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			return cframe = cframe.addBinding(new Binding(MigrationSymbols.Rest, new SegmentAtom(exp, Compound.nil)));
		}

		public Flowable ApplyCollectedList(Environment env, Globals globals) {
			// Calls the IsAColor procedure with a one-element argument list that holds the bound
			// TypeSymbol value.
			return env.lookupVariable(MigrationSymbols.IsAColor).apply(env.lookupVariable(MigrationSymbols.TypeSymbol).crossCons(Compound.nil), null, globals);
		}

		public Flowable RunCheckedBranch(Environment env, Globals globals) {
			// If the null test on RealRef is not FALSE, RealRef is first replaced by whatever
			// ResolveGoal yields, and forceAllSolutions makes the assignment happen at once.
			if (env.lookupVariable(MigrationSymbols.NullSymbol).apply(env.lookupVariable(MigrationSymbols.RealRef).crossCons(Compound.nil), null, globals).getHead() != Globals.FALSE) {

				env.setVariable(MigrationSymbols.RealRef,ResolveGoal(env, globals)).forceAllSolutions();

			}
			// The null test is repeated after the possible assignment; if RealRef is still
			// null-like, the method answers TRUE and skips RunExecuting.
			Flowable notNull = env.lookupVariable(MigrationSymbols.NullSymbol).apply(env.lookupVariable(MigrationSymbols.RealRef).crossCons(Compound.nil), null, globals).getHead() != Globals.FALSE ? Globals.FALSE : Globals.TRUE;
			if (notNull.getHead() == Globals.FALSE) {
				return Globals.TRUE;
			}
			return RunExecuting(env, globals);
		}

		public Flowable RunExecuting(Environment env, Globals globals) {
			// RefAdded is set to TRUE before AddRef runs on RealRef; NegateStatus later reads this
			// flag inside ResolveGoal.
			env.setVariable(MigrationSymbols.RefAdded,Globals.TRUE).forceAllSolutions();
			return MUtils.the_sexecuting(MigrationSymbols.AddRef, env.lookupVariable(MigrationSymbols.RealRef)).apply(Compound.nil, null, globals);
		}

		/// <summary>
		/// Tries two patterns on the value of Var in order and answers with the first that matches;
		/// if neither matches, it answers the empty list.
		/// </summary>
		public Flowable ResolveGoal(Environment env, Globals globals) {
			Sexp expr = env.lookupVariable(MigrationSymbols.Var).getHead();
			Flowable unandbindingframes = null;

			Frame cframe = PairFrame.nil;

			// The first pattern accepts a well-formed list whose head is IdReference or DotMarker;
			// the match binds XSymbol to the whole expression, so that expression is returned.
			if ((unandbindingframes = FlatmapGoal(expr,cframe,env,globals)) != KStream.theEmptyStream) {
				env = env.adjoin((Frame) unandbindingframes.getHead());
				return env.lookupVariable(MigrationSymbols.XSymbol);
			} else if ((unandbindingframes = EvaluateSexp(expr,cframe,env,globals).flatmap(new GenericInternalFunction(this, 7,new Object[]{env, globals}))) != KStream.theEmptyStream) {
				env = env.adjoin((Frame) unandbindingframes.getHead());
				// Calls DotMarker with two arguments: WithJokerMarker applied to the first element
				// of the with-stack, and the bound IdSymbol value.
				return env.lookupVariable(MigrationSymbols.DotMarker)
						  .apply(env.lookupVariable(MigrationSymbols.WithJokerMarker).apply(env.lookupVariable(MigrationSymbols.GetFirstElementFromWithStack).apply(Compound.nil, null, globals).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(MigrationSymbols.IdSymbol).crossCons(Compound.nil)), null, globals);
			} else {
				return Compound.nil;
			}
		}

		/// <summary>
		/// Yields TRUE only when RefAdded is exactly FALSE; any other value yields FALSE.
		/// </summary>
		public Flowable NegateStatus(Environment env, Globals globals) {
			return env.lookupVariable(MigrationSymbols.RefAdded).getHead() != Globals.FALSE ? Globals.FALSE : Globals.TRUE;
		}

		public Flowable EvaluateSexp(Sexp exp, Frame cframe, Environment env, Globals globals) {
			return EvaluateWfeSexp(exp, cframe, env, globals);
		}

		public Flowable EvaluateWfeSexp(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.DotWith)) != null) {
				return BindSingleArgument(((Compound)exp).cdr, cframe, env, globals);
			}

			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Accepts exactly one operand; zero or two or more operands fail the match.
		/// </summary>
		public Flowable BindSingleArgument(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil && exp.cdr == Compound.nil) {
				cframe = cframe.addBinding(new Binding(MigrationSymbols.IdSymbol, exp.car));
				return cframe;
			} else {
				return KStream.theEmptyStream;
			}
		}

		public Flowable FlatmapGoal(Sexp exp, Frame cframe, Environment env, Globals globals) {
			// After the head-and-arguments match succeeds, label 5 binds XSymbol to the original,
			// unstripped expression.
			return CheckAndEvaluate(exp, cframe, env, globals).flatmap(new GenericInternalFunction(this, 5,new Object[]{exp, env, globals}));
		}

		public Flowable AddTermBinding(Sexp exp, Frame cframe, Environment env, Globals globals) {
			cframe = cframe.addBinding(new Binding(MigrationSymbols.XSymbol, exp));
			return cframe;
		}

		public Flowable CheckAndEvaluate(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeCheckExpression(exp)) != null) {
				return EvaluateCompoundHead((Compound)exp, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// The head goal is matched first; label 4 then walks the remaining elements with each
		/// frame that results.
		/// </summary>
		public Flowable EvaluateCompoundHead(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil) {

				return EvaluateFirstGoal(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 4, new Object[]{exp.cdr,env, globals}));
			}

			return KStream.theEmptyStream;
		}

		public Flowable EvaluateArguments(Compound exp, Frame cframe, Environment env, Globals globals) {
			return EvaluateSequence(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// IdentityFrame passes every frame through unchanged. If a step yields more than one
		/// frame, label 3 resumes the walk from the next element for each of them.
		/// </summary>
		public Flowable EvaluateSequence(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			Flowable unev = null;
			Frame cdnextbf = cframe;


			while (exp != Compound.nil) {
				if ((unev = IdentityFrame(exp.car, cdnextbf, env, globals)) != KStream.theEmptyStream) {
					exp = exp.cdr;

					if (unev.isSingletonStream()) {
						cdnextbf = (Frame)unev.getHead();
					} else {
						return unev.flatmap(new GenericInternalFunction(this, 3, new Object[]{exp, iseg, env, globals}));
					}
				} else {
					// FinishSequence returns the frame only when every element has been consumed;
					// otherwise it returns the empty stream.
					return FinishSequence(exp, cframe, env, globals);
				}
			}

			return FinishSequence(exp, cframe, env, globals);
		}

		public Flowable IdentityFrame(Sexp exp, Frame cframe, Environment env, Globals globals) {
			return cframe;
		}

		public Flowable FinishSequence(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp == Compound.nil) {
				return cframe;
			} else {
				return KStream.theEmptyStream;
			}
		}

		public Flowable EvaluateFirstGoal(Sexp exp, Frame cframe, Environment env, Globals globals) {
			Frame cframeb = cframe;
			Flowable cframet = null;

			// Interleaves the IdReference test with a deferred DotMarker test, so either keyword
			// can head the expression.
			return (cframet = CheckOtherKeyword(exp, cframe, env, globals)).interleave(new GenericPromise(this, 2, new Object[]{exp, cframeb, env, globals}));
		}

		public Flowable CheckKeywordMatch(Sexp exp, Frame cframe, Environment env, Globals globals) {
			// Matches the bare keyword, or a typed expression whose inner expression equals it.
			if (exp.equalp(MigrationSymbols.DotMarker) || exp.typedExpressionp() && exp.getExpression().equalp(MigrationSymbols.DotMarker)) {
				return cframe;
			}

			return KStream.theEmptyStream;
		}

		public Flowable CheckOtherKeyword(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if (exp.equalp(MigrationSymbols.IdReference) || exp.typedExpressionp() && exp.getExpression().equalp(MigrationSymbols.IdReference)) {
				return cframe;
			}

			return KStream.theEmptyStream;
		}


		/// <summary>
		/// Case 1 takes exactly one argument, which must be a TypeMarker form with one operand;
		/// that operand is bound to XSymbol and the whole form to TypeSymbol.
		/// </summary>
		public Flowable ParseFirstTerm(Compound exp, Environment env, Globals globals) {
			Frame cframe = PairFrame.nil;

			if (exp != Compound.nil && exp.cdr == Compound.nil) {
				return ParseTerm(exp.car, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		public Flowable ParseTerm(Sexp exp, Frame cframe, Environment env, Globals globals) {
			// Label 0 adds the TypeSymbol binding to each frame that ParseFunctorTerm produces.
			return ParseFunctorTerm(exp, cframe, env, globals)
			.flatmap(new GenericInternalFunction(this, 0, new Object[]{exp, env, globals}));
		}

		public Flowable AddTermFrame(Sexp exp, Frame cframe, Environment env, Globals globals) {
			cframe = cframe.addBinding(new Binding(MigrationSymbols.TypeSymbol, exp));
			return cframe;
		}

		public Flowable ParseFunctorTerm(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.TypeMarker)) != null) {
				return ParseArgumentTerm(((Compound)exp).cdr, cframe, env, globals);
			}

			return KStream.theEmptyStream;
		}

		public Flowable ParseArgumentTerm(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil && exp.cdr == Compound.nil) {
				cframe =  cframe.addBinding(new Binding(MigrationSymbols.XSymbol, exp.car));
				return cframe;
			} else {
				return KStream.theEmptyStream;
			}
		}

		public Flowable TestCollection(Environment env, Globals globals) {
			return TestAllSolutions(env, globals);
		}

		public Flowable TestAllSolutions(Environment env, Globals globals) {
			// Resolves the bound TypeSymbol value to a complete name by calling GetCompleteName on
			// the symbol table, then takes the first result.
			Sexp expr = MUtils.the_sexecuting(MigrationSymbols.GetCompleteName, env.lookupVariable(MigrationSymbols.SymbolTableSymbol))
						  .apply(env.lookupVariable(MigrationSymbols.TypeSymbol).crossCons(Compound.nil), null, globals).getHead();

			// The answer is TRUE when AMHelper.isType accepts the name as a ColorCompleteName
			// type, and FALSE otherwise.
			if (CheckTypeMatch(expr, PairFrame.nil, env, globals) != KStream.theEmptyStream) {
				return Globals.TRUE;
			} else {
				return Globals.FALSE;
			}
		}

		public Flowable CheckTypeMatch(Sexp expr, Frame cframe, Environment env, Globals globals) {
			if (!AMHelper.isType(MigrationSymbols.ColorCompleteName,expr, env, globals)) {
				return KStream.theEmptyStream;
			}

			return cframe;
		}

		/// <summary>
		/// Matches any single argument, without looking at it, and yields an empty frame.
		/// </summary>
		public Flowable ReturnFrameIfAny(Compound exp, Environment env, Globals globals) {
			Frame cframe = PairFrame.nil;

			if (exp != Compound.nil && exp.cdr == Compound.nil) {
				return cframe;
			}
			return KStream.theEmptyStream;
		}

		public Flowable ReturnFalse(Environment env, Globals globals) {
			return Globals.FALSE;
		}

		/// <summary>
		/// Continuation entry for flatmap and promises. The label chooses the step, state carries
		/// the values captured when the continuation was made, and arg is the current frame or
		/// value.
		/// </summary>
		public override Flowable call(int label, Object[] state, Sexp arg) {
			Flowable result = null;
			switch (label) {

			case 8:
				// Joins the frame onto the closure's own environment through the static
				// InternalFunction.addjoinresult, then runs case 3's body.
				InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
				result = ApplyCollectedList(InternalFunction.addjoinresult, (Globals)state[0]);
				break;
			// Filters the frames of ResolveGoal's second pattern: a frame passes only when
			// NegateStatus is a single non-FALSE value, and a longer result goes through label 6.
			case 7:
				Flowable unev = null;
				unev = NegateStatus(((Environment)state[0]).adjoin((Frame)arg), (Globals)state[1]);
				if (unev != KStream.theEmptyStream) {
					if (unev.isSingletonStream()) {
						if (unev != Globals.FALSE) {
							return arg;
						} 
						result = KStream.theEmptyStream;
					} else {
						return unev.flatmap(new GenericInternalFunction(this, 6,new Object[]{arg}));
					}
				} else {
					result = KStream.theEmptyStream;
				}

				break;
			// Returns the captured frame for any non-FALSE value and the empty stream for FALSE.
			case 6:

				if (arg != Globals.FALSE) {
					result = (Flowable)state[0];
				} else {
					return KStream.theEmptyStream;
				}

				break;
			case 5:
				result = AddTermBinding((Sexp)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
				break;
			case 4:
				result = EvaluateArguments((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
				break;
			case 3:
				result = EvaluateSequence((Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2], (Globals)state[3]);
				break;
			case 2:
				result = CheckKeywordMatch((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
				break;
			case 1:
				// Runs the body of case 1 for each frame when the call expression is
				// CallXOperator.
				InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
				result = TestCollection(InternalFunction.addjoinresult, (Globals)state[0]);
				break;
			case 0:

				result = AddTermFrame((Sexp)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
				break;
			}



			return result;
		}

		/// <summary>
		/// The copy is bound to the given environment and keeps the same closureid.
		/// </summary>
		public override ClosureAtom getcopy(Environment env) { return new QueryClosure(closureid, env, null); }
		#endregion
	}
}
