/*
 * Implements a rule closure whose behaviour is picked by an integer id, together with the symbol
 * and string atoms its rules use. apply first matches the argument list against the pattern for
 * that id, which gives either a frame of bindings or the empty stream. On a match it runs the rule
 * body in the closure environment extended with that frame. Id 1 splits one expression into
 * functor, rest and original-structure, evaluates each rest element through a fresh id 2 closure
 * passed to map-segment, then evaluates the functor and applies it to the new arguments. Steps
 * deferred inside stream flatmaps come back through call, keyed by a label.
 */
namespace Zenletia.VBUpgrade.FileInitialization
{
  using System;
  using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
  using Zenletia.Kablok.Runtime.evaluator.streams;

								[Serializable]
								public partial class RuleSymbols {
										/// <summary>
										/// Static initializers fill every field, so the constructor
										/// needs no state; each field holds the atom
										/// SymbolTable.getSymbol returned for its name, and the
										/// rule bodies pass these atoms to Binding, lookupVariable
										/// and defineVariable.
										/// </summary>
										public RuleSymbols () {}
										public static SymbolAtom SelectiveRulesManager =
														Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*selective-rules-manager*");
										public static SymbolAtom RegisterRule =
														Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("register-rule");
										public static SymbolAtom S =
														Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s");
										public static SymbolAtom Seq =
														Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":seq");
										public static SymbolAtom Value2 =
														Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("value2");
										public static SymbolAtom Params2 =
														Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("params2");
										public static SymbolAtom Value1 =
														Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("value1");
										public static SymbolAtom Params1 =
														Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("params1");
										public static SymbolAtom S2 =
														Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s2");
										public static SymbolAtom Value =
														Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("value");
										public static SymbolAtom Name =
														Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("name");
										public static SymbolAtom NamedParameter =
														Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":named-parameter");
										public static SymbolAtom Params =
														Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("params");
										public static SymbolAtom Id =
														Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":id");
										public static SymbolAtom Dot =
														Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":dot");
										public static SymbolAtom Funcall =
														Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":funcall");
										public static SymbolAtom Assign =
														Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":=");
										public static SymbolAtom S1 =
														Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s1");
										public static SymbolAtom Ref =
														Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ref");
										public static SymbolAtom Block =
														Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("block");
										public static SymbolAtom CombineFontChanges =
														Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("combine-font-changes");
										public static SymbolAtom Segment =
														Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment");
										/// <summary>
										/// Marker that callers pass as exp to apply: with it, id 1
										/// evaluates every matching frame, and a failed match
										/// yields the empty stream instead of returning exp or
										/// throwing.
										/// </summary>
										public static SymbolAtom CallxOperator =
														Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("callxoperator");
										/// <summary>
										/// Bound by BindOriginalStructure to the expression as it
										/// was before wfeCheckExpression replaced it, so a body can
										/// still see the unchecked input.
										/// </summary>
										public static SymbolAtom OriginalStructure =
														Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("original-structure");
										/// <summary>
										/// Bound by MatchFunctor to the head of the checked
										/// expression; MapRestAndEval evaluates it to get the
										/// callee.
										/// </summary>
										public static SymbolAtom Functor =
														Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("functor");
										/// <summary>
										/// Bound by MatchRest to a SegmentAtom over the elements
										/// after the functor.
										/// </summary>
										public static SymbolAtom Rest =
														Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rest");
										/// <summary>
										/// Looked up in the closure environment by MapRestAndEval,
										/// which applies it to an id 2 closure and the rest
										/// segment.
										/// </summary>
										public static SymbolAtom MapSegment =
														Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("map-segment");
										/// <summary>
										/// Defined by MapRestAndEval to hold what map-segment
										/// returned; it then becomes the argument list of the
										/// evaluated functor.
										/// </summary>
										public static SymbolAtom NewRest =
														Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-rest");
										/// <summary>
										/// Sole argument bound by both MatchEvalArgument and
										/// MatchDepthFirstArgument.
										/// </summary>
										public static SymbolAtom X =
														Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("x");
										/// <summary>
										/// Looked up from the environment and called with an
										/// expression followed by the optimized environment.
										/// </summary>
										public static SymbolAtom Eval =
														Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval");
										public static SymbolAtom Result =
														Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("result");
										/// <summary>
										/// Applied to x by id 2 closures, which makes it the
										/// per-element step of MapRestAndEval.
										/// </summary>
										public static SymbolAtom EvalDepthFirst =
														Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval-depth-first");
										public static SymbolAtom DeffIdentation =
														Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*deff-identation*");
								}
								[Serializable]
								public partial class RuleStrings {
										/// <summary>
										/// Each constant is one shared StringAtom built when the
										/// type initializes; DefaultCompound starts as null.
										/// </summary>
										public RuleStrings () {}
																										public static StringAtom FontInstanceFromAssingment =
														new StringAtom("FontInstanceFromAssingment");
																										public static StringAtom Change =
														new StringAtom("Change");
																										public static StringAtom EmptyString =
														new StringAtom("");
															public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound
																				DefaultCompound = null;
								}

				/// <summary>
				/// The closure keeps only its id and environment; getcopy carries the id over to a
				/// new environment.
				/// </summary>
				[Serializable] 
				public class SelectiveRuleClosure : ClosureAtom {
								/// <summary>
								/// 0 evaluates one argument, 1 rewrites one expression, 2 evaluates
								/// one argument depth-first, 3 returns the block of a two-element
								/// argument list; only the constructor sets it.
								/// </summary>
								public int closureid = 0;
								/// <summary>
								/// globals is accepted but not stored; env goes to ClosureAtom, and
								/// the rule bodies later read it back as env.
								/// </summary>
								public SelectiveRuleClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
												Zenletia.Kablok.Runtime.evaluator.Globals globals) : base (env) {
																closureid = cid;
								}
								/// <summary>
								/// args is matched by the pattern for closureid; exp is only
								/// compared with CallxOperator and, when the match fails, returned
								/// if it is a symbol.
								/// </summary>
								public override Flowable apply (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args,
												Flowable exp,
												Zenletia.Kablok.Runtime.evaluator.Globals globals) {
												// result stays null until a body or the fallback
												// below sets it.
												Flowable result = null;
												// interim holds the match outcome: a frame, a stream
												// of frames, or theEmptyStream, which is tested with
												// != and ==.
												Flowable interim = null;
												switch (closureid) {
																// Id 2 is the per-element closure that
																// MapRestAndEval builds for map-segment.
																case 2:
																				interim = MatchDepthFirstArgument(args, env, globals);
																				if (interim
																								!= Zenletia.Kablok.Runtime.evaluator.streams.KStream
																												.theEmptyStream) result = EvalArgumentDepthFirst(env
																												.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)
																												interim.getHead()), globals);
																				break;
																case 3:
																				// Needs exactly two arguments; for example (r b)
																				// binds ref to r and block to b, and the body then
																				// returns b.
																				interim = MatchRefBlock(args, env, globals);
																				if (interim
																								!= Zenletia.Kablok.Runtime.evaluator.streams.KStream
																												.theEmptyStream) result = EvalBlock(env
																												.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)
																												interim.getHead()), globals);
																				break;
																case 1:
																				// Id 1 matches a single expression and splits it
																				// into functor, rest and original-structure.
																				interim = MatchSingleExpression(args, env, globals);
																				if (interim
																								!= Zenletia.Kablok.Runtime.evaluator.streams.KStream
																												.theEmptyStream) {
																								// Without CallxOperator, only the head frame of the
																								// match is adjoined and evaluated; with it, flatmap
																								// sends every frame through call label 1, so each
																								// solution is evaluated.
																								if (exp != RuleSymbols.CallxOperator) result = MapRestAndEval(env
																												.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)
																												interim.getHead()), globals);
																								else result = interim.flatmap(
																												(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)
																												new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(
																												this, 1, new object[] { globals }));
																				}
																				break;
																// Id 0 evaluates its sole argument in the closure
																// environment.
																case 0:
																				interim = MatchEvalArgument(args, env, globals);
																				if (interim
																								!= Zenletia.Kablok.Runtime.evaluator.streams.KStream
																												.theEmptyStream) result = EvalWithEnvironment(env
																												.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)
																												interim.getHead()), globals);
																				break;
												}
																				// Fallback for a failed match: under CallxOperator
																				// the failure is an empty stream, a symbol exp is
																				// returned unchanged, and any other exp raises
																				// OutOfTheLanguageException carrying exp.
																				if (interim
																								== Zenletia.Kablok.Runtime.evaluator.streams.KStream
																												.theEmptyStream) {							
																								if (exp == RuleSymbols.CallxOperator)
																												result = Zenletia.Kablok.Runtime.evaluator.streams.KStream
																																.theEmptyStream;
																								else if (exp is
																																Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
																												result = exp;
																								else throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(
																												exp);
																				}
																return result;
								}
								/// <summary>
								/// Continuation entry used by GenericInternalFunction: label picks
								/// the step, and state holds the values captured when that function
								/// was built, in the same order.
								/// </summary>
								public override Flowable call(int label, object[] state,
												Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
												Flowable result = null;
												switch (label) {
																case 1:
																				// The adjoined environment is also stored in the
																				// static InternalFunction.addjoinresult field, so
																				// that field holds whichever call ran last.
																				Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult =
																								env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)
																								arg.getHead());
																				result = MapRestAndEval(
																								Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult,
																								(Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
																				break;
																case 0:
																				// state is {exp, env, globals} as built in
																				// MatchOriginalStructure, and arg is one frame from
																				// the MatchWfeExpression result, cast through object
																				// to Frame.
																				result = BindOriginalStructure(
																								(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0],
																								(Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg,
																								(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],
																								(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
																				break;
												}
																return result;
								}
								public override ClosureAtom getcopy(
												Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
																// The constructor ignores its globals parameter, so
																// null is passed here; only the id and the new
																// environment carry over.
																return new SelectiveRuleClosure(closureid, env, null);
								}
								public Flowable MatchRefBlock(
												Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
												Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
												Zenletia.Kablok.Runtime.evaluator.Globals globals) {
																// Binds ref and then block; any argument count other
																// than two gives the empty stream, which sends apply
																// to its fallback.
																Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia
																				.Kablok.Runtime.evaluator.environments.PairFrame.nil;
																if (exp.Length() == 2) {
																				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(
																								RuleSymbols.Ref, exp.car)); exp = exp.cdr;
																				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(
																								RuleSymbols.Block, exp.car)); exp = exp.cdr;
																				return cframe;
																} else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
								}
								public Flowable EvalBlock(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
												Zenletia.Kablok.Runtime.evaluator.Globals globals) {
																// Returns the bound block without evaluating it; ref
																// is bound but not read here.
																return env.lookupVariable(RuleSymbols.Block);
								}
								public Flowable MatchSingleExpression(
												Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
												Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
												Zenletia.Kablok.Runtime.evaluator.Globals globals) {
																Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia
																				.Kablok.Runtime.evaluator.environments.PairFrame.nil;
																// Accepts only a one-element list; an empty or
																// longer list fails. The frame passed on is still
																// empty at this point.
																if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound
																				.nil && exp.cdr
																				== Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound
																								.nil) return MatchOriginalStructure(exp.car, cframe, env, globals);
																else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
								}
								public Flowable MatchOriginalStructure(
												Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,
												Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
												Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
												Zenletia.Kablok.Runtime.evaluator.Globals globals) {
																// The structural match runs first; flatmap then
																// sends each resulting frame through call label 0 to
																// add original-structure, so a failed match adds no
																// binding.
																Flowable matched = MatchWfeExpression(exp, cframe, env, globals);
																return matched.flatmap(
																				(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)
																				new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(
																				this, 0, new object[] { exp, env, globals }));
								}
								public Flowable BindOriginalStructure(
												Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,
												Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
												Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
												Zenletia.Kablok.Runtime.evaluator.Globals globals) {
																// The extended frame is itself returned as the
																// Flowable result.
																cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(
																				RuleSymbols.OriginalStructure, exp));
																return cframe;
								}
								public Flowable MatchWfeExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,
												Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
												Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
												Zenletia.Kablok.Runtime.evaluator.Globals globals) {
																// wfeCheckExpression returns null to reject;
																// otherwise its result replaces exp and is cast to a
																// compound list.
																if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper
																				.wfeCheckExpression(exp)) != null) return MatchFunctor(
																								(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)
																								exp, cframe, env, globals);
																else return Zenletia.Kablok.Runtime.evaluator.streams.KStream
																								.theEmptyStream;
								}
								public Flowable MatchFunctor(
												Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
												Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
												Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
												Zenletia.Kablok.Runtime.evaluator.Globals globals) {
																// Example: for (f a b), functor is bound to f and
																// exp moves on to (a b) before MatchRest; an empty
																// list fails with the empty stream.
																if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound
																				.nil) { cframe = cframe.addBinding(
																								new Zenletia.Kablok.Runtime.evaluator.environments.Binding(
																								RuleSymbols.Functor, exp.car)); exp = exp.cdr; } else return Zenletia
																				.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
																return MatchRest(exp, exp, cframe, env, globals);
								}
								public Flowable MatchRest(
												Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
												Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,
												Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
												Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
												Zenletia.Kablok.Runtime.evaluator.Globals globals) {
																// rest spans from exp to the end of the list, for
																// example (a b) for (f a b), and nil for (f). The
																// frame is returned as the match result.
																return cframe = cframe.addBinding(
																				new Zenletia.Kablok.Runtime.evaluator.environments.Binding(
																				RuleSymbols.Rest,
																				new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(
																				exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
								}
								public Flowable MapRestAndEval(
												Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
												Zenletia.Kablok.Runtime.evaluator.Globals globals) {
																// map-segment receives a fresh id 2 closure over
																// this environment plus the rest segment, so each
																// element goes through eval-depth-first;
																// forceAllSolutions is called on the value returned
																// by defineVariable.
																env.defineVariable(RuleSymbols.NewRest,
																				env.lookupVariable(RuleSymbols.MapSegment).apply(
																								(new SelectiveRuleClosure(2, env, globals)).crossCons(
																												env.lookupVariable(RuleSymbols.Rest).crossCons(
																																Zenletia.Kablok
																																				.Runtime.parser.sexpressions.compounds
																																				.Compound.nil)), null, globals))
																				.forceAllSolutions();
																// The functor is evaluated with the optimized
																// environment to get a callable, which is then
																// applied to new-rest turned into an argument list
																// by crossAppend onto nil; for (f a b), the value of
																// f is applied to what map-segment produced for a
																// and b.
																env.defineVariable(RuleSymbols.Result,
																				env.lookupVariable(RuleSymbols.Eval).apply(
																								env.lookupVariable(RuleSymbols.Functor).crossCons(
																												((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)
																												env.optimize()).crossCons(
																																Zenletia.Kablok.Runtime.parser.sexpressions.compounds
																																				.Compound.nil)), null, globals).apply(
																								env.lookupVariable(RuleSymbols.NewRest).crossAppend(
																												Zenletia.Kablok.Runtime.parser.sexpressions.compounds
																																.Compound.nil), null, globals)).forceAllSolutions();
																// Reads result back from the environment it was just
																// defined in; apply returns this value.
																return env.lookupVariable(RuleSymbols.Result);
								}
								public Flowable MatchDepthFirstArgument(
												Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
												Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
												Zenletia.Kablok.Runtime.evaluator.Globals globals) {
																Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia
																				.Kablok.Runtime.evaluator.environments.PairFrame.nil;
																// Same one-argument pattern as MatchEvalArgument:
																// binds x to the sole element, or fails with the
																// empty stream.
																if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound
																				.nil && exp.cdr
																				== Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound
																								.nil) { cframe =
																				cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(
																								RuleSymbols.X, exp.car)); return cframe; } else return
																								Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
								}
								public Flowable EvalArgumentDepthFirst(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
												Zenletia.Kablok.Runtime.evaluator.Globals globals) {
																// eval-depth-first gets a one-element argument list
																// holding x, and its result is returned directly
																// without forcing.
																return env.lookupVariable(RuleSymbols.EvalDepthFirst).apply(env.lookupVariable(RuleSymbols.X)
																				.crossCons(
																								Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),
																				null, globals);
								}
								public Flowable MatchEvalArgument(
												Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
												Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
												Zenletia.Kablok.Runtime.evaluator.Globals globals) {
				// Pattern for id 0: exactly one argument, bound to x.
				Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia
												.Kablok.Runtime.evaluator.environments.PairFrame.nil;
																if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound
																				.nil && exp.cdr
																				== Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound
																								.nil) { cframe =
																				cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(
																								RuleSymbols.X, exp.car)); return cframe; } else return
																								Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
								}
								public Flowable EvalWithEnvironment(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
												Zenletia.Kablok.Runtime.evaluator.Globals globals) {
																// Unlike the depth-first path, x goes to eval
																// together with the optimized environment, so it is
																// evaluated under the current bindings. The outcome
																// is defined as result and then read back.
																env.defineVariable(RuleSymbols.Result,
																				env.lookupVariable(RuleSymbols.Eval).apply(
																								env.lookupVariable(RuleSymbols.X).crossCons(
																												((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)
																												env.optimize()).crossCons(
																																Zenletia.Kablok.Runtime.parser.sexpressions.compounds
																																				.Compound.nil)), null, globals))
																				.forceAllSolutions();
																return env.lookupVariable(RuleSymbols.Result);
								}
				}
}
