/*
 * Implements four special forms, chosen by closureid, that match an argument list into a frame of
 * bindings and then run a body in the closure's environment extended by that frame. Matching is
 * built from small Match and Bind methods that each return either the empty stream or the frame
 * with one more binding. Steps that need an earlier step's result are chained through flatmap or
 * interleave with GenericInternalFunction or GenericPromise objects, which re-enter call with a
 * numeric label and a saved state array. The nested PatternMatchFunc is handed to the schema
 * matcher and recognises call forms through the same labelled scheme with its own label numbers.
 * The array bodies add a pair to the ExpressionAnalysisResult variable unless it is already there,
 * so they depend on that variable and the other looked-up names being defined in the environment.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;


namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_bttfttnfou_dpef_tubut_mtq
{
	/// <summary>
	/// Closure whose behaviour is fixed by closureid; the captured environment is held by the
	/// ClosureAtom base as env and is extended with each matched frame before a body runs.
	/// </summary>
	[Serializable]
	public class SpecialFormClosure : ClosureAtom
	{
		/// <summary>
		/// Selects the form in apply: 3 runs the Sequence methods, 2 the ArrayElement methods, 1
		/// the CompleteArray methods and 0 the Context methods; any other value makes apply return
		/// null.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// The globals argument is not stored, which is why getcopy can pass null for it.
		/// </summary>
		public SpecialFormClosure(int cid, Environment env, Globals globals) : base(env)
		{
			closureid = cid;
			
		}
		
		/// <summary>
		/// Continuation entry point: every GenericInternalFunction or GenericPromise built with
		/// this closure comes back here with its label and the state array captured when it was
		/// built. The casts of state entries must match the arrays built at those sites, and arg is
		/// the element produced by the previous stream step, usually a frame.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg) {
			Flowable retstream = null;
			switch (label) {
				case 10: 
					// Labels 10, 9 and 6 continue apply's flatmap branch: each matched frame is
					// adjoined to env and stored in the static InternalFunction.addjoinresult
					// before the body runs; state[0] is the globals saved by apply.
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					retstream = SequenceBody(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				case 9: 
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					retstream = ArrayElementBody(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				case 8: 
					// Reached after the first argument of an array element form matched; state[0]
					// is the rest of the argument list, which must hold just the context.
					retstream = MatchArrayElementContext(((Compound) state[0]), ((Frame) arg), ((Environment) state[1]), ((Globals) state[2]));
					break;
				case 7: 
					// Reached for each frame produced by the schema matcher; binds
					// OriginalExpression to the argument expression saved in state[0].
					retstream = BindOriginalExpression(((Sexp) state[0]), ((Frame) arg), ((Environment) state[1]), ((Globals) state[2]));
					break;
				case 6: 
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					retstream = CompleteArrayBody(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				case 5: 
					// Same as label 8, but reached only after the complete array guard has let the
					// frame through.
					retstream = MatchCompleteArrayContext(((Compound) state[0]), ((Frame) arg), ((Environment) state[1]), ((Globals) state[2]));
					break;
				case 4: 
					// Guard for the complete array form, run for every frame from
					// MatchCompleteArrayExpression; state holds the environment and globals, and
					// the guard is evaluated in that environment adjoined with the frame.
					Flowable condstream = null;
					condstream = CompleteArrayGuard(((Environment) state[0]).adjoin((Frame) arg), (Globals) state[1]);
					// An empty guard result drops the frame.
					if (condstream == KStream.theEmptyStream) {
						retstream = KStream.theEmptyStream;
					}
					else if (condstream.isSingletonStream()) {
						// A singleton result is compared by identity with Globals.FALSE; anything
						// else counts as true, and the frame in arg passes on unchanged.
						if (condstream == Globals.FALSE) {
							retstream = KStream.theEmptyStream;
						}
						else {
							return arg;
						}
					}
					else {
						// A guard with several results is filtered one result at a time through
						// label 3, which yields the frame for each non-false result, so the frame
						// can come out more than once.
						return condstream.flatmap(new GenericInternalFunction(this, 3, new object[]{arg}));
					}
					break;
				case 3: 
					// Filter step for a multi-valued guard; state[0] is the frame saved by label
					// 4.
					if (arg != Globals.FALSE) {
						retstream = ((Flowable) state[0]);
					}
					else return KStream.theEmptyStream;
					break;
				case 2: 
					// Binds IdExpression to the whole access expression once one of the
					// alternatives has matched.
					retstream = BindIdExpression(((Sexp) state[0]), ((Frame) arg), ((Environment) state[1]), ((Globals) state[2]));
					break;
				case 1: 
					// Second access alternative: the Dot form, interleaved with a promise for
					// label 0, so the Id form is reached only through that promise; state carries
					// the expression, the starting frame, the environment and globals unchanged.
					retstream = MatchDotAlternative(((Sexp) state[0]), ((Frame) state[1]), ((Environment) state[2]), ((Globals) state[3])).interleave(new GenericPromise(this, 0, new object[]{state[0], state[1], state[2], state[3]}));
					break;
				case 0: 
					// Last access alternative: the Id form.
					retstream = MatchIdAlternative(((Sexp) state[0]), ((Frame) state[1]), ((Environment) state[2]), ((Globals) state[3]));
					break;
			}
			return retstream;
		}

		/// <summary>
		/// Matches args for the form chosen by closureid and runs its body. When exp is not
		/// AssessmentSymbols.CallXOperator, only the head frame is used and its body result is
		/// returned. When it is, the body runs for every frame through flatmap. The context form
		/// uses the head frame whatever exp is.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals) {
			Flowable applargs = null;
			switch (closureid) {
				case 3: 
					applargs = MatchSequenceArgs(args, env, globals);
					// A failed match falls through to the checks after the switch.
					if (applargs != KStream.theEmptyStream) { 
						if (exp != AssessmentSymbols.CallXOperator) {
							return SequenceBody(env.adjoin((Frame) applargs.getHead()), globals);
						}
						else {
							return applargs.flatmap(new GenericInternalFunction(this, 10, new object[]{globals}));
						}
					}
					break;
				case 2: 
					applargs = MatchArrayElementArgs(args, env, globals);
					if (applargs != KStream.theEmptyStream) { 
						if (exp != AssessmentSymbols.CallXOperator) {
							return ArrayElementBody(env.adjoin((Frame) applargs.getHead()), globals);
						}
						else {
							return applargs.flatmap(new GenericInternalFunction(this, 9, new object[]{globals}));
						}
					}
					break;
				case 1: 
					applargs = MatchCompleteArrayArgs(args, env, globals);
					if (applargs != KStream.theEmptyStream) { 
						if (exp != AssessmentSymbols.CallXOperator) {
							return CompleteArrayBody(env.adjoin((Frame) applargs.getHead()), globals);
						}
						else {
							return applargs.flatmap(new GenericInternalFunction(this, 6, new object[]{globals}));
						}
					}
					break;
				case 0: 
					applargs = MatchContextArgs(args, env, globals);
					if (applargs != KStream.theEmptyStream) { 
						return ContextBody(env.adjoin((Frame) applargs.getHead()), globals);
					}
					break;
			}
			// No match: a CallXOperator request yields the empty stream, a symbol exp is returned
			// as the result, and any other exp raises OutOfTheLanguageException. A closureid
			// outside 0 to 3 leaves applargs null and reaches the final return null.
			if (applargs == KStream.theEmptyStream) {
				if (exp == AssessmentSymbols.CallXOperator) {
					return KStream.theEmptyStream;
				}
				else {
					if (exp is SymbolAtom) {
						return exp;
					}
					else throw new OutOfTheLanguageException(exp);
				}
			}
			else return null;
		}

		/// <summary>
		/// Copies only closureid, binding the copy to the given environment.
		/// </summary>
		public override ClosureAtom getcopy(Environment env) {
			return new SpecialFormClosure(closureid, env, null);
		}

		/// <summary>
		/// Accepts exactly one argument, which must be a segment; an empty list or two or more
		/// arguments give the empty stream.
		/// </summary>
		public Flowable MatchSequenceArgs(Compound exp, Environment env, Globals globals) {
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil) {
			}
			else return KStream.theEmptyStream;
			return MatchSequenceSegment(exp.car, cframe, env, globals);
		}

		public Flowable MatchSequenceSegment(Sexp exp, Frame cframe, Environment env, Globals globals) {
			// A non-segment argument gives no match; for a segment, its element list is bound as a
			// whole.
			if (exp is SegmentAtom) {
				return MatchSequenceElements(((Sexp) ((SegmentAtom) exp)).segmentValue(), cframe, env, globals);
			}
			else return KStream.theEmptyStream;
		}

		public Flowable MatchSequenceElements(Compound exp, Frame cframe, Environment env, Globals globals) {
			return BindSequence(exp, exp, cframe, env, globals);
		}

		public Flowable BindSequence(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			// Binds SequenceSymbol to a new segment over the elements with a nil tail; elements a
			// b c give a segment over a b c. Once a segment has been seen, this step cannot fail.
			cframe = cframe.addBinding(new Binding(AssessmentSymbols.SequenceSymbol, (Flowable) new SegmentAtom(exp, Compound.nil)));
			return cframe;
		}

		/// <summary>
		/// The sequence body returns the empty list and does nothing else.
		/// </summary>
		public Flowable SequenceBody(Environment env, Globals globals) {
			return Compound.nil;
		}

		/// <summary>
		/// The first argument is matched as an array element expression, and each frame it yields
		/// goes to label 8 to check that exactly one argument, the context, follows. For arguments
		/// (E C), a match binds OriginalExpression to E, ContextDescription to C, and whatever the
		/// schema matcher bound.
		/// </summary>
		public Flowable MatchArrayElementArgs(Compound exp, Environment env, Globals globals) {
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil) {
				return MatchArrayElementExpression(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 8, new object[]{exp.cdr, env, globals}));
			}
			else return KStream.theEmptyStream;
		}

		public Flowable MatchArrayElementContext(Compound exp, Frame cframe, Environment env, Globals globals) {
			// Requires exactly one remaining argument; zero, two or more leave no frame.
			if (exp != Compound.nil && exp.cdr == Compound.nil) {
			}
			else return KStream.theEmptyStream;
			cframe = cframe.addBinding(new Binding(AssessmentSymbols.ContextDescription, (Flowable) exp.car));
			return cframe;
		}

		public Flowable MatchArrayElementExpression(Sexp exp, Frame cframe, Environment env, Globals globals) {
			Flowable ret = null;
			// Runs the schema matcher with PatternMatchFunc as its only matcher function, then
			// passes each frame through SchMatcherInternalFunction for AssessmentSymbols.Schema
			// and finally to label 7; PatternMatchFunc keeps only call forms whose callee passes
			// ArrayElementGuard.
			ret = new MatchSchArgs().apply(new SchMatcherFuncList(new SpecialFormClosure.PatternMatchFunc(env), null), exp, cframe, env, globals);
			return ret.flatmap(new SchMatcherInternalFunction(AssessmentSymbols.Schema, new SchMatcherFuncList(new SpecialFormClosure.PatternMatchFunc(env), null), exp, env)).flatmap(new GenericInternalFunction(this, 7, new object[]{exp, env, globals}));
		}

		public Flowable BindOriginalExpression(Sexp exp, Frame cframe, Environment env, Globals globals) {
			cframe = cframe.addBinding(new Binding(AssessmentSymbols.OriginalExpression, (Flowable) exp));
			return cframe;
		}

		/// <summary>
		/// Body of the array element form, run in the environment extended by a matched frame. It
		/// defines ArrayCompleteName by applying the GetInstanceCompleteName operation of the
		/// SymbolTableName value to IdExpression, so that definition must come first. It then
		/// builds the pair of ArrayCompleteName with the pair of ContextDescription and
		/// ArrayElementAccessed, adds it to ExpressionAnalysisResult only if SegmentIncludes
		/// reports it absent, and finally applies AnalyzeExpression to OriginalExpression and
		/// ContextDescription.
		/// </summary>
		public Flowable ArrayElementBody(Environment env, Globals globals) {
			((Sexp) env.defineVariable(AssessmentSymbols.ArrayCompleteName, MUtils.the_sexecuting(AssessmentSymbols.GetInstanceCompleteName, env.lookupVariable(AssessmentSymbols.SymbolTableName)).apply(env.lookupVariable(AssessmentSymbols.IdExpression).crossCons(Compound.nil), null, globals))).forceAllSolutions();
			// Only the head of the SegmentIncludes result is tested, so a repeated access does not
			// add the same pair twice.
			if (env.lookupVariable(AssessmentSymbols.SegmentIncludes).apply(env.lookupVariable(AssessmentSymbols.ExpressionPair).apply(env.lookupVariable(AssessmentSymbols.ArrayCompleteName).crossCons(env.lookupVariable(AssessmentSymbols.ExpressionPair).apply(env.lookupVariable(AssessmentSymbols.ContextDescription).crossCons(env.lookupVariable(AssessmentSymbols.ArrayElementAccessed).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(AssessmentSymbols.ExpressionAnalysisResult).crossCons(Compound.nil)), null, globals).getHead() == Globals.FALSE) {
				// setVariable assigns rather than defines, so ExpressionAnalysisResult must
				// already exist; the new value is ConsSegment of the pair onto the old list.
				env.setVariable(AssessmentSymbols.ExpressionAnalysisResult, env.lookupVariable(AssessmentSymbols.ConsSegment).apply(env.lookupVariable(AssessmentSymbols.ExpressionPair).apply(env.lookupVariable(AssessmentSymbols.ArrayCompleteName).crossCons(env.lookupVariable(AssessmentSymbols.ExpressionPair).apply(env.lookupVariable(AssessmentSymbols.ContextDescription).crossCons(env.lookupVariable(AssessmentSymbols.ArrayElementAccessed).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(AssessmentSymbols.ExpressionAnalysisResult).crossCons(Compound.nil)), null, globals)).forceAllSolutions();
			}
			// AnalyzeExpression runs whether or not the pair was new, and its results are forced
			// here with forceAllSolutions.
			env.lookupVariable(AssessmentSymbols.AnalyzeExpression).apply(env.lookupVariable(AssessmentSymbols.OriginalExpression).crossCons(env.lookupVariable(AssessmentSymbols.ContextDescription).crossCons(Compound.nil)), null, globals).forceAllSolutions();
			return Compound.nil;
		}

		/// <summary>
		/// Matches the first argument as an identifier expression, filters each frame through the
		/// guard at label 4, then requires a single context argument at label 5; unlike the array
		/// element form, the guard runs before ContextDescription is bound in the frame.
		/// </summary>
		public Flowable MatchCompleteArrayArgs(Compound exp, Environment env, Globals globals) {
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil) {
				return MatchCompleteArrayExpression(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 4, new object[]{env, globals})).flatmap(new GenericInternalFunction(this, 5, new object[]{exp.cdr, env, globals}));
			}
			else return KStream.theEmptyStream;
		}

		/// <summary>
		/// Requires exactly one remaining argument and binds ContextDescription to it.
		/// </summary>
		public Flowable MatchCompleteArrayContext(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil && exp.cdr == Compound.nil) {
			}
			else return KStream.theEmptyStream;
			cframe = cframe.addBinding(new Binding(AssessmentSymbols.ContextDescription, (Flowable) exp.car));
			return cframe;
		}

		/// <summary>
		/// Returns Globals.TRUE only when NeedsToBeConsidered is non-false for IdExpression and
		/// AlreadyConsidered is false for IdExpression with the pair of ContextDescriptionText and
		/// CompleteArrayAccessed; otherwise it returns Globals.FALSE. Only the heads of those
		/// results are tested.
		/// </summary>
		public Flowable CompleteArrayGuard(Environment env, Globals globals) {
			if (env.lookupVariable(AssessmentSymbols.NeedsToBeConsidered).apply(env.lookupVariable(AssessmentSymbols.IdExpression).crossCons(Compound.nil), null, globals).getHead() != Globals.FALSE) {
				if (env.lookupVariable(AssessmentSymbols.AlreadyConsidered).apply(env.lookupVariable(AssessmentSymbols.IdExpression).crossCons(env.lookupVariable(AssessmentSymbols.ExpressionPair).apply(env.lookupVariable(AssessmentSymbols.ContextDescriptionText).crossCons(env.lookupVariable(AssessmentSymbols.CompleteArrayAccessed).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).getHead() != Globals.FALSE) {
					return Globals.FALSE;
				}
				else return Globals.TRUE;
			}
			else return Globals.FALSE;
		}

		/// <summary>
		/// The complete array form accepts the same access expressions as MatchIdExpression.
		/// </summary>
		public Flowable MatchCompleteArrayExpression(Sexp exp, Frame cframe, Environment env, Globals globals) {
			return MatchIdExpression(exp, cframe, env, globals);
		}

		/// <summary>
		/// Tries the access alternatives and binds IdExpression to the whole expression in every
		/// frame they yield. For a Dot form with left side x and argument (Id y), the frame binds
		/// LeftSide to x, NameSymbol to y, and IdExpression to the whole Dot form.
		/// </summary>
		public Flowable MatchIdExpression(Sexp exp, Frame cframe, Environment env, Globals globals) {
			Flowable ret = null;
			ret = MatchAccessAlternatives(exp, cframe, env, globals);
			return ret.flatmap(new GenericInternalFunction(this, 2, new object[]{exp, env, globals}));
		}

		public Flowable BindIdExpression(Sexp exp, Frame cframe, Environment env, Globals globals) {
			cframe = cframe.addBinding(new Binding(AssessmentSymbols.IdExpression, (Flowable) exp));
			return cframe;
		}

		/// <summary>
		/// DotWith is tried first; the Dot and Id forms are deferred in a promise that re-enters
		/// call at label 1 with the same starting frame, and interleave merges the resulting
		/// streams.
		/// </summary>
		public Flowable MatchAccessAlternatives(Sexp exp, Frame cframe, Environment env, Globals globals) {
			Frame usecframe = cframe;
			Flowable ret = null;
			ret = MatchDotWithForm(exp, cframe, env, globals);
			return ret.interleave(new GenericPromise(this, 1, new object[]{exp, usecframe, env, globals}));
		}

		public Flowable MatchIdAlternative(Sexp exp, Frame cframe, Environment env, Globals globals) {
			return MatchIdForm(exp, cframe, env, globals);
		}

		public Flowable MatchDotAlternative(Sexp exp, Frame cframe, Environment env, Globals globals) {
			return MatchDotForm(exp, cframe, env, globals);
		}

		/// <summary>
		/// Accepts the Id functor with exactly one argument and binds NameSymbol to that argument.
		/// </summary>
		public Flowable MatchIdForm(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, AssessmentSymbols.IdSymbol)) != null) {
				return BindIdName(((Compound) exp).cdr, cframe, env, globals);
			}
			else return KStream.theEmptyStream;
		}

		public Flowable BindIdName(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil && exp.cdr == Compound.nil) {
			}
			else return KStream.theEmptyStream;
			cframe = cframe.addBinding(new Binding(AssessmentSymbols.NameSymbol, (Flowable) exp.car));
			return cframe;
		}

		/// <summary>
		/// Accepts the Dot functor; MatchDotArgs needs a left side followed by exactly one Id form.
		/// </summary>
		public Flowable MatchDotForm(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, AssessmentSymbols.Dot)) != null) {
				return MatchDotArgs(((Compound) exp).cdr, cframe, env, globals);
			}
			else return KStream.theEmptyStream;
		}

		public Flowable MatchDotArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil) {
				// LeftSide is bound before the rest is checked, but a failed check below discards
				// that frame by returning the empty stream.
				cframe = cframe.addBinding(new Binding(AssessmentSymbols.LeftSide, (Flowable) exp.car));
				exp = exp.cdr;
			}
			else return KStream.theEmptyStream;
			if (exp != Compound.nil && exp.cdr == Compound.nil) {
				return MatchDotId(exp.car, cframe, env, globals);
			}
			else return KStream.theEmptyStream;
		}

		public Flowable MatchDotId(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, AssessmentSymbols.IdSymbol)) != null) {
				return BindDotName(((Compound) exp).cdr, cframe, env, globals);
			}
			else return KStream.theEmptyStream;
		}

		public Flowable BindDotName(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil && exp.cdr == Compound.nil) {
			}
			else return KStream.theEmptyStream;
			cframe = cframe.addBinding(new Binding(AssessmentSymbols.NameSymbol, (Flowable) exp.car));
			return cframe;
		}

		/// <summary>
		/// Accepts the DotWith functor with exactly one argument, which must be an Id form; only
		/// NameSymbol is bound, with no LeftSide.
		/// </summary>
		public Flowable MatchDotWithForm(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, AssessmentSymbols.DotWith)) != null) {
				return MatchDotWithArgs(((Compound) exp).cdr, cframe, env, globals);
			}
			else return KStream.theEmptyStream;
		}

		public Flowable MatchDotWithArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil && exp.cdr == Compound.nil) {
			}
			else return KStream.theEmptyStream;
			return MatchDotWithId(exp.car, cframe, env, globals);
		}

		public Flowable MatchDotWithId(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, AssessmentSymbols.IdSymbol)) != null) {
				return BindDotWithName(((Compound) exp).cdr, cframe, env, globals);
			}
			else return KStream.theEmptyStream;
		}

		public Flowable BindDotWithName(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil && exp.cdr == Compound.nil) {
			}
			else return KStream.theEmptyStream;
			cframe = cframe.addBinding(new Binding(AssessmentSymbols.NameSymbol, (Flowable) exp.car));
			return cframe;
		}

		/// <summary>
		/// Same steps as ArrayElementBody, but records the pair with CompleteArrayAccessed and does
		/// not call AnalyzeExpression.
		/// </summary>
		public Flowable CompleteArrayBody(Environment env, Globals globals) {
			((Sexp) env.defineVariable(AssessmentSymbols.ArrayCompleteName, MUtils.the_sexecuting(AssessmentSymbols.GetInstanceCompleteName, env.lookupVariable(AssessmentSymbols.SymbolTableName)).apply(env.lookupVariable(AssessmentSymbols.IdExpression).crossCons(Compound.nil), null, globals))).forceAllSolutions();
			if (env.lookupVariable(AssessmentSymbols.SegmentIncludes).apply(env.lookupVariable(AssessmentSymbols.ExpressionPair).apply(env.lookupVariable(AssessmentSymbols.ArrayCompleteName).crossCons(env.lookupVariable(AssessmentSymbols.ExpressionPair).apply(env.lookupVariable(AssessmentSymbols.ContextDescription).crossCons(env.lookupVariable(AssessmentSymbols.CompleteArrayAccessed).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(AssessmentSymbols.ExpressionAnalysisResult).crossCons(Compound.nil)), null, globals).getHead() == Globals.FALSE) {
				env.setVariable(AssessmentSymbols.ExpressionAnalysisResult, env.lookupVariable(AssessmentSymbols.ConsSegment).apply(env.lookupVariable(AssessmentSymbols.ExpressionPair).apply(env.lookupVariable(AssessmentSymbols.ArrayCompleteName).crossCons(env.lookupVariable(AssessmentSymbols.ExpressionPair).apply(env.lookupVariable(AssessmentSymbols.ContextDescription).crossCons(env.lookupVariable(AssessmentSymbols.CompleteArrayAccessed).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(AssessmentSymbols.ExpressionAnalysisResult).crossCons(Compound.nil)), null, globals)).forceAllSolutions();
			}
			return Compound.nil;
		}

		/// <summary>
		/// Needs exactly two arguments; the first is skipped and the second is bound to
		/// ContextDescription, so (a b) binds ContextDescription to b.
		/// </summary>
		public Flowable MatchContextArgs(Compound exp, Environment env, Globals globals) {
			Frame cframe = PairFrame.nil;
			if (exp.Length() == 2) {
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(AssessmentSymbols.ContextDescription, (Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else return KStream.theEmptyStream;
		}

		/// <summary>
		/// The context body only returns the empty list, so a successful context match amounts to
		/// the argument count check.
		/// </summary>
		public Flowable ContextBody(Environment env, Globals globals) {
			return Compound.nil;
		}
		/// <summary>
		/// Matcher function given to the schema matcher for array element expressions; it accepts
		/// call forms and filters them through ArrayElementGuard. Its call uses its own label
		/// numbers, separate from those of the outer class.
		/// </summary>
		[Serializable]
		public class PatternMatchFunc : SchMatcherFunc
		{
			/// <summary>
			/// Set by the constructor; the methods below take env as a parameter, which hides this
			/// field inside them.
			/// </summary>
			private Environment env = null;
			public PatternMatchFunc(Environment e) {
				env = e;
			}

			/// <summary>
			/// Same test as CompleteArrayGuard, but with ArrayElementAccessed in the pair.
			/// </summary>
			public Flowable ArrayElementGuard(Environment env, Globals globals) {
				if (env.lookupVariable(AssessmentSymbols.NeedsToBeConsidered).apply(env.lookupVariable(AssessmentSymbols.IdExpression).crossCons(Compound.nil), null, globals).getHead() != Globals.FALSE) {
					if (env.lookupVariable(AssessmentSymbols.AlreadyConsidered).apply(env.lookupVariable(AssessmentSymbols.IdExpression).crossCons(env.lookupVariable(AssessmentSymbols.ExpressionPair).apply(env.lookupVariable(AssessmentSymbols.ContextDescriptionText).crossCons(env.lookupVariable(AssessmentSymbols.ArrayElementAccessed).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).getHead() != Globals.FALSE) {
						return Globals.FALSE;
					}
					else return Globals.TRUE;
				}
				else return Globals.FALSE;
			}

			public Flowable MatchCallPattern(Sexp exp, Frame cframe, Environment env, Globals globals) {
				return MatchCallForm(exp, cframe, env, globals);
			}

			/// <summary>
			/// Accepts the Call functor; the first argument is the callee, matched like an access
			/// expression, and the rest must be a single ParamList form.
			/// </summary>
			public Flowable MatchCallForm(Sexp exp, Frame cframe, Environment env, Globals globals) {
				if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, AssessmentSymbols.Call)) != null) {
					return MatchCallArgs(((Compound) exp).cdr, cframe, env, globals);
				}
				else return KStream.theEmptyStream;
			}

			public Flowable MatchCallArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
				if (exp != Compound.nil) {
					// Label 3 receives each callee frame and matches the remaining arguments saved
					// in state[0].
					return MatchCallee(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 3, new object[]{exp.cdr, env, globals}));
				}
				else return KStream.theEmptyStream;
			}

			/// <summary>
			/// Zero arguments, or more than one, after the callee give no match.
			/// </summary>
			public Flowable MatchParamListArg(Compound exp, Frame cframe, Environment env, Globals globals) {
				if (exp != Compound.nil && exp.cdr == Compound.nil) {
				}
				else return KStream.theEmptyStream;
				return MatchParamListForm(exp.car, cframe, env, globals);
			}

			public Flowable MatchParamListForm(Sexp exp, Frame cframe, Environment env, Globals globals) {
				if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, AssessmentSymbols.ParamList)) != null) {
					return MatchParams(((Compound) exp).cdr, cframe, env, globals);
				}
				else return KStream.theEmptyStream;
			}

			public Flowable MatchParams(Compound exp, Frame cframe, Environment env, Globals globals) {
				return BindParams(exp, exp, cframe, env, globals);
			}

			/// <summary>
			/// Binds Params to a segment of all ParamList arguments with no further check, so an
			/// empty parameter list still matches with an empty segment.
			/// </summary>
			public Flowable BindParams(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
				cframe = cframe.addBinding(new Binding(AssessmentSymbols.Params, (Flowable) new SegmentAtom(exp, Compound.nil)));
				return cframe;
			}

			/// <summary>
			/// IdExpression is bound to the callee only, not to the whole call form.
			/// </summary>
			public Flowable MatchCallee(Sexp exp, Frame cframe, Environment env, Globals globals) {
				Flowable ret = null;
				ret = MatchCalleeAlternatives(exp, cframe, env, globals);
				return ret.flatmap(new GenericInternalFunction(this, 2, new object[]{exp, env, globals}));
			}

			public Flowable BindIdExpression(Sexp exp, Frame cframe, Environment env, Globals globals) {
				cframe = cframe.addBinding(new Binding(AssessmentSymbols.IdExpression, (Flowable) exp));
				return cframe;
			}

			/// <summary>
			/// Same ordering as the outer MatchAccessAlternatives, but using labels 1 and 0 of this
			/// class.
			/// </summary>
			public Flowable MatchCalleeAlternatives(Sexp exp, Frame cframe, Environment env, Globals globals) {
				Frame usecframe = cframe;
				Flowable ret = null;
				ret = MatchDotWithForm(exp, cframe, env, globals);
				return ret.interleave(new GenericPromise(this, 1, new object[]{exp, usecframe, env, globals}));
			}

			public Flowable MatchIdAlternative(Sexp exp, Frame cframe, Environment env, Globals globals) {
				return MatchIdForm(exp, cframe, env, globals);
			}

			public Flowable MatchDotAlternative(Sexp exp, Frame cframe, Environment env, Globals globals) {
				return MatchDotForm(exp, cframe, env, globals);
			}

			public Flowable MatchIdForm(Sexp exp, Frame cframe, Environment env, Globals globals) {
				if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, AssessmentSymbols.IdSymbol)) != null) {
					return BindIdName(((Compound) exp).cdr, cframe, env, globals);
				}
				else return KStream.theEmptyStream;
			}

			public Flowable BindIdName(Compound exp, Frame cframe, Environment env, Globals globals) {
				if (exp != Compound.nil && exp.cdr == Compound.nil) {
				}
				else return KStream.theEmptyStream;
				cframe = cframe.addBinding(new Binding(AssessmentSymbols.NameSymbol, (Flowable) exp.car));
				return cframe;
			}

			public Flowable MatchDotForm(Sexp exp, Frame cframe, Environment env, Globals globals) {
				if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, AssessmentSymbols.Dot)) != null) {
					return MatchDotArgs(((Compound) exp).cdr, cframe, env, globals);
				}
				else return KStream.theEmptyStream;
			}

			public Flowable MatchDotArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
				if (exp != Compound.nil) {
					cframe = cframe.addBinding(new Binding(AssessmentSymbols.LeftSide, (Flowable) exp.car));
					exp = exp.cdr;
				}
				else return KStream.theEmptyStream;
				if (exp != Compound.nil && exp.cdr == Compound.nil) {
					return MatchDotId(exp.car, cframe, env, globals);
				}
				else return KStream.theEmptyStream;
			}

			public Flowable MatchDotId(Sexp exp, Frame cframe, Environment env, Globals globals) {
				if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, AssessmentSymbols.IdSymbol)) != null) {
					return BindDotName(((Compound) exp).cdr, cframe, env, globals);
				}
				else return KStream.theEmptyStream;
			}

			public Flowable BindDotName(Compound exp, Frame cframe, Environment env, Globals globals) {
				if (exp != Compound.nil && exp.cdr == Compound.nil) {
				}
				else return KStream.theEmptyStream;
				cframe = cframe.addBinding(new Binding(AssessmentSymbols.NameSymbol, (Flowable) exp.car));
				return cframe;
			}

			public Flowable MatchDotWithForm(Sexp exp, Frame cframe, Environment env, Globals globals) {
				if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, AssessmentSymbols.DotWith)) != null) {
					return MatchDotWithArgs(((Compound) exp).cdr, cframe, env, globals);
				}
				else return KStream.theEmptyStream;
			}

			public Flowable MatchDotWithArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
				if (exp != Compound.nil && exp.cdr == Compound.nil) {
				}
				else return KStream.theEmptyStream;
				return MatchDotWithId(exp.car, cframe, env, globals);
			}

			public Flowable MatchDotWithId(Sexp exp, Frame cframe, Environment env, Globals globals) {
				if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, AssessmentSymbols.IdSymbol)) != null) {
					return BindDotWithName(((Compound) exp).cdr, cframe, env, globals);
				}
				else return KStream.theEmptyStream;
			}

			public Flowable BindDotWithName(Compound exp, Frame cframe, Environment env, Globals globals) {
				if (exp != Compound.nil && exp.cdr == Compound.nil) {
				}
				else return KStream.theEmptyStream;
				cframe = cframe.addBinding(new Binding(AssessmentSymbols.NameSymbol, (Flowable) exp.car));
				return cframe;
			}

			/// <summary>
			/// Labels here: 5 applies the guard to a frame from match, 4 filters multi-valued guard
			/// results, 3 matches the parameter list, 2 binds IdExpression, and 1 and 0 are the
			/// deferred Dot and Id alternatives.
			/// </summary>
			public override Flowable call(int label, object[] state, Sexp arg) {
				Flowable retstream = null;
				switch (label) {
					case 5: 
						Flowable condstream = null;
						// The guard sees the frame's bindings through the environment that match
						// saved in state[0].
						condstream = ArrayElementGuard(((Environment) state[0]).adjoin((Frame) arg), (Globals) state[1]);
						if (condstream == KStream.theEmptyStream) {
							retstream = KStream.theEmptyStream;
						}
						else if (condstream.isSingletonStream()) {
							if (condstream == Globals.FALSE) {
								retstream = KStream.theEmptyStream;
							}
							else {
								return arg;
							}
						}
						else {
							// As with the outer label 4, each non-false result of a multi-valued
							// guard yields the frame again.
							return condstream.flatmap(new GenericInternalFunction(this, 4, new object[]{arg}));
						}
						break;
					case 4: 
						if (arg != Globals.FALSE) {
							retstream = ((Flowable) state[0]);
						}
						else return KStream.theEmptyStream;
						break;
					case 3: 
						retstream = MatchParamListArg(((Compound) state[0]), ((Frame) arg), ((Environment) state[1]), ((Globals) state[2]));
						break;
					case 2: 
						retstream = BindIdExpression(((Sexp) state[0]), ((Frame) arg), ((Environment) state[1]), ((Globals) state[2]));
						break;
					case 1: 
						retstream = MatchDotAlternative(((Sexp) state[0]), ((Frame) state[1]), ((Environment) state[2]), ((Globals) state[3])).interleave(new GenericPromise(this, 0, new object[]{state[0], state[1], state[2], state[3]}));
						break;
					case 0: 
						retstream = MatchIdAlternative(((Sexp) state[0]), ((Frame) state[1]), ((Environment) state[2]), ((Globals) state[3]));
						break;
				}
				return retstream;
			}

			/// <summary>
			/// Entry point used by the schema matcher: matches a call pattern starting from cframe,
			/// then keeps only the frames that pass ArrayElementGuard.
			/// </summary>
			public override Flowable match(Sexp exp, Frame cframe, Environment env, Globals globals) {
				return MatchCallPattern(exp, cframe, env, globals).flatmap(new GenericInternalFunction(this, 5, new object[]{env, globals}));
			}
		}
	}
}
