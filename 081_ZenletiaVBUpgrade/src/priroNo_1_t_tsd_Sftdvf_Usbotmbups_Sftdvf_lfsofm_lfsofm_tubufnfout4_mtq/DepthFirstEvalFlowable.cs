/*
 * Evaluates expressions as a closure: it matches its argument list, binds the parts in a Frame,
 * adjoins that frame to its captured environment and evaluates through values looked up there.
 * closureid picks one of three paths in apply. Id 0 evaluates a single argument with Eval. Id 1
 * splits one call expression into Operator and Arguments, evaluates each argument with a fresh
 * id-2 closure through Map, and applies the evaluated operator to the results. Id 2 passes one
 * item to the value bound to EvalDepthFirst. call receives the flatmap continuations, and a failed
 * match falls back on exp.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_tubufnfout4_mtq
{

	using exception = Zenletia.Kablok.Runtime.exceptions;

	using parser = Zenletia.Kablok.Runtime.parser;

	using environments = Zenletia.Kablok.Runtime.evaluator.environments;

	using streams = Zenletia.Kablok.Runtime.evaluator.streams;

	using sexpressions = Zenletia.Kablok.Runtime.parser.sexpressions;

	using utils = Zenletia.Kablok.Runtime.utils;

	using Zenletia.Kablok.Runtime.evaluator;

	using System;

	/// <summary>
	/// A ClosureAtom whose behavior is fixed by closureid at construction; the captured environment
	/// is the one given to the base constructor, which apply reads as env.
	/// </summary>
	[Serializable()]
	public class DepthFirstEvalFlowable:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom{
		/// <summary>
		/// Selects the path in apply: 0 for single-argument Eval, 1 for a call expression, 2 for an
		/// item through EvalDepthFirst. getcopy keeps it unchanged, and EvaluateCall always creates
		/// id-2 instances.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// Stores cid and passes env to ClosureAtom; globals is not stored, and apply and call take
		/// globals from their own arguments.
		/// </summary>
		public DepthFirstEvalFlowable(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals):base(env)
		{closureid = cid;
		}
		/// <summary>
		/// Accepts exactly one argument: args must be non-empty with a nil tail, so (e) matches
		/// while () and (e f) give theEmptyStream. The single element goes to MatchExpression,
		/// starting from an empty PairFrame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCallArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{Zenletia.Kablok.Runtime.evaluator.environments.Frame binds = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : !((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))) {
				return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) MatchExpression(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) exp.car), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) binds), env, globals));
			} else {
				return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
			}
		}
		/// <summary>
		/// Matches exp into cframe via MatchCheckedExpression, then flatmaps the matched frames
		/// through call label 0, which adds the Expression binding. The state array carries the exp
		/// this method received, so Expression holds the expression as passed in, not the value
		/// returned by wfeCheckExpression.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{Zenletia.Kablok.Runtime.evaluator.streams.Flowable result =((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null);
			result = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) MatchCheckedExpression(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) exp), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) cframe), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) env), globals));
			return result.flatmap(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) (new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(((Zenletia.Kablok.Runtime.utils.DelayedCallInterface) this), 0, new object[] {
				((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) exp), 
				((Zenletia.Kablok.Runtime.evaluator.environments.Environment) env), 
				((Zenletia.Kablok.Runtime.evaluator.Globals) globals)
			}))));
		}
		/// <summary>
		/// Continuation body for call label 0: adds Expression bound to exp onto the matched frame
		/// and returns the extended frame itself as the Flowable result.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{cframe = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) cframe.addBinding(((Zenletia.Kablok.Runtime.evaluator.environments.Binding) (new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RescueSymbols.Expression, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp))))));
			return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) cframe);
		}
		/// <summary>
		/// Runs exp through WfeHelper.wfeCheckExpression. A null result means no match and gives
		/// theEmptyStream; otherwise the checked value is treated as a Compound and split by
		/// MatchHead.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCheckedExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{if ((exp = ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) exp)))) != null) {
				return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) MatchHead(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp)), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) cframe), env, globals));
			} else {
				return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
			}
		}
		/// <summary>
		/// An empty list cannot be a call and gives theEmptyStream. Otherwise the head is bound as
		/// Operator and the rest of the list goes on as the arguments; for (f a b), Operator is f
		/// and the tail is (a b).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{if (!((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
				cframe = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) cframe.addBinding(((Zenletia.Kablok.Runtime.evaluator.environments.Binding) (new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RescueSymbols.Operator, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) exp.car)))))));
				exp = ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp.cdr);
			} else {
				return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
			}
			return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) MatchArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) cframe), env, globals));
		}
		/// <summary>
		/// Binds Arguments to a SegmentAtom over the remaining list and nil, and returns the
		/// resulting frame; for (f a b) the segment covers (a b), and for (f) it covers the empty
		/// list.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (cframe = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) cframe.addBinding(((Zenletia.Kablok.Runtime.evaluator.environments.Binding) (new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RescueSymbols.Arguments, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))))))));
		}
		/// <summary>
		/// Runs in an environment built from a matched frame, so Operator and Arguments are bound.
		/// It first defines EvaluatedArguments: Map applied to a new id-2 closure over this env and
		/// the Arguments segment, which evaluates each argument through EvalDepthFirst. It then
		/// defines Result by evaluating Operator with Eval against env.optimize() and applying that
		/// value to the evaluated arguments appended onto nil. Both definitions are forced in this
		/// order because the second reads EvaluatedArguments.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateCall(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(RescueSymbols.EvaluatedArguments, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.lookupVariable(RescueSymbols.Map)).apply(new DepthFirstEvalFlowable(2, env, globals).crossCons(env.lookupVariable(RescueSymbols.Arguments).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null), globals)))).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(RescueSymbols.Result, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.lookupVariable(RescueSymbols.Eval)).apply(env.lookupVariable(RescueSymbols.Operator).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.optimize()).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null), globals).apply(env.lookupVariable(RescueSymbols.EvaluatedArguments).crossAppend(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null), globals)))).forceAllSolutions();
			return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.lookupVariable(RescueSymbols.Result)));
		}
		/// <summary>
		/// Same one-argument check as MatchCallArguments: only a one-element list binds its element
		/// as Item in a fresh frame, which is returned as the Flowable; any other length gives
		/// theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchItemArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{Zenletia.Kablok.Runtime.evaluator.environments.Frame binds = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : !((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))) {
				binds = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) binds.addBinding(((Zenletia.Kablok.Runtime.evaluator.environments.Binding) (new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RescueSymbols.Item, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) exp.car)))))));
				return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) binds);
			} else {
				return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
			}
		}
		/// <summary>
		/// Applies whatever env binds to EvalDepthFirst to a one-element list holding Item, with a
		/// null exp, and returns the result unforced; env here is the closure's environment
		/// adjoined with the Item frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateItem(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.lookupVariable(RescueSymbols.EvalDepthFirst)).apply(env.lookupVariable(RescueSymbols.Item).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null), globals));
		}
		/// <summary>
		/// Matches exactly as MatchItemArgument does and is used by id 0: one argument becomes
		/// Item, and any other count gives theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{Zenletia.Kablok.Runtime.evaluator.environments.Frame binds = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : !((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))) {
				binds = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) binds.addBinding(((Zenletia.Kablok.Runtime.evaluator.environments.Binding) (new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RescueSymbols.Item, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) exp.car)))))));
				return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) binds);
			} else {
				return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
			}
		}
		/// <summary>
		/// Evaluates Item with Eval against env.optimize(), stores it as Result in env, forces that
		/// definition and returns Result read back from env.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSingle(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(RescueSymbols.Result, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.lookupVariable(RescueSymbols.Eval)).apply(env.lookupVariable(RescueSymbols.Item).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.optimize()).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null), globals)))).forceAllSolutions();
			return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.lookupVariable(RescueSymbols.Result)));
		}
		/// <summary>
		/// Continuation entry for the GenericInternalFunction objects created in this class. Label
		/// 0 comes from MatchExpression, with state {exp, env, globals} and arg a matched frame.
		/// Label 1 comes from stream mode in apply, with state {globals}. Any other label returns
		/// null.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			switch (label) {
			case 1 : 
					// Adjoins the frame carried by arg to the closure's environment and keeps it
					// in InternalFunction.addjoinresult, which the next line reads. It is a static
					// field, so each such call overwrites the value for every user of
					// InternalFunction.
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) ((object) ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) arg).getHead()))));
					result = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) EvaluateCall(((Zenletia.Kablok.Runtime.evaluator.environments.Environment) Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[0])));
					break;
			case 0 : 
					result = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) BindExpression(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[2])));
					break;
			}
			return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) result);
		}
		/// <summary>
		/// Matches args according to closureid and, on success, evaluates in env adjoined with the
		/// head of the match result. exp serves as both mode flag and fallback:
		/// RescueSymbols.StreamMode switches id 1 to per-frame evaluation and makes a failed match
		/// return theEmptyStream.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable arg = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null);
			switch (closureid)
						{
					case 2 : 
							// Id 2: a single item in args is evaluated through EvalDepthFirst; for
							// any other count arg is theEmptyStream, and the fallback below
							// decides the result.
							arg = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) MatchItemArgument(args, ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) env), globals));
							if (!(arg == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
								result = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) EvaluateItem(((Zenletia.Kablok.Runtime.evaluator.environments.Environment) env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) ((object) arg.getHead())))), globals));
							}
							break;
					case 1 : 
							arg = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) MatchCallArguments(args, ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) env), globals));
							if (!(arg == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
								// Outside stream mode only the head of the match stream is used,
								// giving one call result.
								if (!(exp == RescueSymbols.StreamMode)) {
									result = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) EvaluateCall(((Zenletia.Kablok.Runtime.evaluator.environments.Environment) env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) ((object) arg.getHead())))), globals));
								} else {
									// In stream mode the whole match stream is flatmapped through
									// call label 1, so EvaluateCall runs for every matched frame
									// rather than just the first.
									result = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) arg).flatmap(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) (new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(((Zenletia.Kablok.Runtime.utils.DelayedCallInterface) this), 1, new object[] {
										((Zenletia.Kablok.Runtime.evaluator.Globals) globals)
									})))));
								}
							}
							break;
					case 0 : 
							// Id 0: a single argument is evaluated directly with Eval in the
							// adjoined environment.
							arg = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) MatchSingleArgument(args, ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) env), globals));
							if (!(arg == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
								result = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) EvaluateSingle(((Zenletia.Kablok.Runtime.evaluator.environments.Environment) env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) ((object) arg.getHead())))), globals));
							}
							break;
						}
			// Fallback when the argument list did not match. Stream mode gives theEmptyStream. A
			// SymbolAtom exp is returned unchanged, so calling id 0 with two arguments and a
			// symbol as exp yields that symbol. Any other exp throws OutOfTheLanguageException.
			if ((arg == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
				if ((exp == RescueSymbols.StreamMode)) {
					result = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
				} else if ((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)) {
					result = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp);
				} else {
					throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp));
				}
			}
			return result;
		}
		/// <summary>
		/// Returns a fresh instance with the same closureid, bound to the given environment;
		/// globals is passed as null, and the constructor does not store it.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{return ((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom) new DepthFirstEvalFlowable(closureid, env, ((Zenletia.Kablok.Runtime.evaluator.Globals) null)));
		}
	}

}
