/*
 * Implements four pattern-directed rewrite rules over VB syntax forms as one closure, with
 * closureid picking the rule that apply runs. Each rule first matches its argument list against a
 * fixed shape and binds the pieces, such as Modifiers, Args or Body, into a Frame; a mismatch
 * yields KStream.theEmptyStream. The first matching frame is adjoined to the closure's
 * environment, and a replacement form is built by calling functions looked up from that
 * environment. Rules 3 and 0 rewrite a seven-field VbSubDecl form: they replace its Body first,
 * then emit it with a new parameter segment of two VbArg forms. Rule 2 builds LastRow and LastCol
 * statements from a two-entry argument segment, and rule 1 wraps an expression with a new ColArgs
 * object. When every solution is wanted, matching continues through flatmap with
 * GenericInternalFunction, which re-enters the closure through call with a numeric label and a
 * state array.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_UsvfECHsje_dpef_mtq {
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.exceptions;
	using Zenletia.Kablok.Runtime.utils;
	using Zenletia.Kablok.Runtime.parser;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.matcher;
	using CachedCompounds = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_pofssps_hpup_mtq.CachedCompounds;

	/// <summary>
	/// Closure atom whose behaviour is fixed by closureid and whose variables come from the
	/// Environment handed to the base constructor; copies made by getcopy keep the id but take a
	/// new environment.
	/// </summary>
	[System.Serializable]
	public class LogicClosure : ClosureAtom {
		/// <summary>
		/// Selects the rule run by apply: 3 and 0 match a seven-field VbSubDecl form, 2 matches two
		/// arguments and 1 matches one; any other value matches nothing and apply returns null.
		/// </summary>
		public int closureid = 0;

		/// <summary>
		/// The globals argument is not stored; every method receives Globals per call instead,
		/// which is why getcopy can pass null.
		/// </summary>
		public LogicClosure(int cid, Environment env, Globals globals) : base(env) { closureid = cid; }
		/// <summary>
		/// Continuation entry used by GenericInternalFunction during flatmap: label picks the step,
		/// and state holds what that step needs, as packed by apply and EvaluateSequence. Labels 2
		/// and 0 take the first frame of the solution arg, adjoin it to the captured environment,
		/// and run ExecuteRuleQuery or ExecuteAssertion with state[0] as Globals. Label 1 treats
		/// arg itself as the partial Frame and matches the remaining segment in state[0], using the
		/// environment and Globals from state[1] and state[2].
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg) {
			// Stays null for a label other than 0, 1 or 2, so such a call returns null.
			Flowable exp = null;
			
			switch(label) {
				case 2:
						// The adjoined environment is stored in the static
						// InternalFunction.addjoinresult before use, so that field holds the
						// environment of the most recent label 2 or label 0 step.
						InternalFunction.addjoinresult = env.adjoin((Frame)(arg.getHead()));
						exp = ExecuteRuleQuery(InternalFunction.addjoinresult, (Globals)state[0]);
					break;
					
				
				case 1:
						// Here arg is cast whole to Frame, unlike the other labels, because
						// EvaluateSequence flatmaps over the frame built by MatchHeadFunctor;
						// state[0] is the segment's tail after its first entry.
						exp = EvaluateTailForm((Compound)state[0], (Frame)(arg), (Environment)state[1], (Globals)state[2]);
					break;
					
				
				case 0:
						InternalFunction.addjoinresult = env.adjoin((Frame)(arg.getHead()));
						exp = ExecuteAssertion(InternalFunction.addjoinresult, (Globals)state[0]);
					break;
					
				}
			return exp;
		}
		/// <summary>
		/// Runs the rule chosen by closureid on args. exp acts as the mode:
		/// SymbolTable2.CallXOperator asks for every solution as a stream, and anything else takes
		/// only the first matched frame. On a failed match the result is the empty stream in
		/// CallXOperator mode, exp itself when it is a SymbolAtom, and otherwise an
		/// OutOfTheLanguageException.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals) {
			Flowable result = null;
			// Compared by reference against KStream.theEmptyStream below to tell a failed match
			// from a success.
			Flowable match_result = null;
			
			
			
			switch(closureid) {
				
				// Rule 3 expects a single VbSubDecl form with seven fields and rewrites it with
				// ExecuteRuleQuery.
				case 3:
					match_result = EvaluateHeadForm(args, env, globals);
					if (!(match_result == KStream.theEmptyStream)) { 
					{
						// Outside CallXOperator mode, only the first solution's frame is used, and
						// the result is built directly.
						if (!(exp == SymbolTable2.CallXOperator)) {
							result = ExecuteRuleQuery(env.adjoin((Frame)(match_result.getHead())),globals);
						}
						else {
							// In CallXOperator mode, each solution is passed back through call
							// with label 2, with Globals as the only state element, so every frame
							// in the stream is rewritten.
							LogicClosure closure = this;
							int methodlabel = 2;
							object[] state = new object[1];
							state[0] = globals;
							result = match_result.flatmap(new GenericInternalFunction(closure, methodlabel, state));
						}
					}
				}
			break;
				// Rule 2 expects exactly two arguments, bound as EventParamName and Args, then
				// runs EvaluateBody; this rule has no CallXOperator branch and always uses the
				// first frame.
				case 2:
					match_result = BindTwoArguments(args, env, globals);
					if (!(match_result == KStream.theEmptyStream)) { 
					{
						result = EvaluateBody(env.adjoin((Frame)(match_result.getHead())),globals);
					}
				}
			break;
				// Rule 1 expects exactly one argument, bound as Exp, then runs DefineSymbolBinding
				// on the first frame.
				case 1:
					match_result = BindSingleArgument(args, env, globals);
					if (!(match_result == KStream.theEmptyStream)) { 
					{
						result = DefineSymbolBinding(env.adjoin((Frame)(match_result.getHead())),globals);
					}
				}
			break;
				// Rule 0 uses the same seven-field VbSubDecl match as rule 3, but rewrites with
				// ExecuteAssertion and flatmaps through call label 0.
				case 0:
					match_result = EvaluateAssertForm(args, env, globals);
					if (!(match_result == KStream.theEmptyStream)) { 
					{
						if (!(exp == SymbolTable2.CallXOperator)) {
							result = ExecuteAssertion(env.adjoin((Frame)(match_result.getHead())),globals);
						}
						else {
							LogicClosure closure = this;
							int methodlabel = 0;
							object[] state = new object[1];
							state[0] = globals;
							result = match_result.flatmap(new GenericInternalFunction(closure, methodlabel, state));
						}
					}
				}
			break;
				}
			
			 // Shared failure handling. For example, rule 2 given three arguments gets the empty
			 // stream from BindTwoArguments, so a SymbolAtom exp is returned unchanged while a
			 // compound exp raises OutOfTheLanguageException.
			 if (match_result == KStream.theEmptyStream){
				if (exp==SymbolTable2.CallXOperator )
					result=KStream.theEmptyStream;
				else if (exp is SymbolAtom)
					result=exp;
				else
					throw new OutOfTheLanguageException(exp);
			}
			return result;
		}
		/// <summary>
		/// Rebinds the same rule to another environment; globals are passed as null because the
		/// constructor ignores them.
		/// </summary>
		public override ClosureAtom getcopy(Environment env) {
			return new LogicClosure(closureid,env,null);
		}
		/// <summary>
		/// Succeeds only when args has exactly one element: the check rejects an empty list and any
		/// list whose cdr is not nil. That element must then pass the VbSubDecl check in
		/// MatchFunctorForm.
		/// </summary>
		public Flowable EvaluateHeadForm(Compound exp, Environment env, Globals globals) {
			// Matching starts from the empty frame, so a successful match carries only this rule's
			// bindings.
			Frame cframe = PairFrame.nil;
			
				if (!(exp == Compound.nil || exp.cdr!=Compound.nil)) {
					return MatchFunctorForm(exp.car, cframe, env, globals);
				}
			
				return KStream.theEmptyStream;
			
		}
		public Flowable MatchFunctorForm(Sexp exp, Frame cframe, Environment env, Globals globals) {
			// A non-null result from wfeFunctorCheckExpression for VbSubDeclKeyword is cast to
			// Compound, and its cdr, the fields after the functor, goes on to be bound; a null
			// result fails the match.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolTable2.VbSubDeclKeyword)) != null)
			{
				return BindSevenArguments(((Compound)exp).cdr, cframe, env, globals);
			}
		return KStream.theEmptyStream;
			
		}
		/// <summary>
		/// Binds the seven fields in fixed order to Modifiers, Type, MethodName, Args, Imps, Body
		/// and HandlesName; a list of any other length fails with the empty stream.
		/// </summary>
		public Flowable BindSevenArguments(Compound exp, Frame cframe, Environment env, Globals globals) {
			
				if (exp.Length() == 7) {
					// Each step binds the current car and advances exp by one; the extended frame
					// returned by addBinding is kept by reassigning cframe.
					cframe=cframe.addBinding(new Binding(SymbolTable2.Modifiers, (Flowable)exp.car));
					exp=exp.cdr;
					cframe=cframe.addBinding(new Binding(SymbolTable2.Type, (Flowable)exp.car));
					exp=exp.cdr;
					cframe=cframe.addBinding(new Binding(SymbolTable2.MethodName, (Flowable)exp.car));
					exp=exp.cdr;
					cframe=cframe.addBinding(new Binding(SymbolTable2.Args, (Flowable)exp.car));
					exp=exp.cdr;
					cframe=cframe.addBinding(new Binding(SymbolTable2.Imps, (Flowable)exp.car));
					exp=exp.cdr;
					cframe=cframe.addBinding(new Binding(SymbolTable2.Body, (Flowable)exp.car));
					exp=exp.cdr;
					cframe=cframe.addBinding(new Binding(SymbolTable2.HandlesName, (Flowable)exp.car));
					exp=exp.cdr;
					
					// The finished frame itself is returned as the match result, and apply reads
					// it back through getHead.
					return cframe;
					
				}
			
				return KStream.theEmptyStream;
			
		}
		/// <summary>
		/// Works in two ordered steps on an environment that already holds the seven VbSubDecl
		/// bindings. First it replaces Body with a SeqKeyword form:
		/// RubyEventRowColChangeParameterCorrection applied to (EventArgsName, Args), with the old
		/// Body appended after that result. It then returns SeqKeyword over
		/// ChangeRubyEventParamsToWfcEvents, applied to a new Segment of two VbArg forms and to the
		/// VbSubDecl rebuilt from the bindings.
		/// </summary>
		public Flowable ExecuteRuleQuery(Environment env, Globals globals) {
			
				// forceAllSolutions completes the replacement before the return expression looks
				// Body up, so the rebuilt VbSubDecl carries the new Body rather than the old one.
				env.setVariable(SymbolTable2.Body,
								env.lookupVariable(SymbolTable2.SeqKeyword).apply(
									env.lookupVariable(SymbolTable2.RubyEventRowColChangeParameterCorrection).apply(
										(CachedCompounds.EventArgsName)
										.crossCons(
											env.lookupVariable(SymbolTable2.Args)
											.crossCons(
												Compound.nil
											)
										),
										null,
										globals
									)
									.crossAppend(
										env.lookupVariable(SymbolTable2.Body)
										.crossCons(
											Compound.nil
										)
									),
									null,
									globals
								)
								).forceAllSolutions();
				// Each VbArg gets Globals.FALSE, a constructor over the environment's
				// NewEventSenderArg or NewEventArgs, and the cached EventSenderName or
				// EventArgsName; Modifiers, Type, MethodName, Args, Imps and HandlesName are
				// passed into the rebuilt declaration as bound.
				return env.lookupVariable(SymbolTable2.SeqKeyword).apply(
								env.lookupVariable(SymbolTable2.ChangeRubyEventParamsToWfcEvents).apply(
									env.lookupVariable(SymbolTable2.Segment).apply(
										env.lookupVariable(SymbolTable2.VbArgKeyword).apply(
											(Globals.FALSE)
											.crossCons(
												env.lookupVariable(SymbolTable2.ConstructorKeyword).apply(
													env.lookupVariable(SymbolTable2.NewEventSenderArg)
													.crossCons(
														Compound.nil
													),
													null,
													globals
												)
												.crossCons(
													(CachedCompounds.EventSenderName)
													.crossCons(
														Compound.nil
													)
												)
											),
											null,
											globals
										)
										.crossCons(
											env.lookupVariable(SymbolTable2.VbArgKeyword).apply(
												(Globals.FALSE)
												.crossCons(
													env.lookupVariable(SymbolTable2.ConstructorKeyword).apply(
														env.lookupVariable(SymbolTable2.NewEventArgs)
														.crossCons(
															Compound.nil
														),
														null,
														globals
													)
													.crossCons(
														(CachedCompounds.EventArgsName)
														.crossCons(
															Compound.nil
														)
													)
												),
												null,
												globals
											)
											.crossCons(
												Compound.nil
											)
										),
										null,
										globals
									)
									.crossCons(
										env.lookupVariable(SymbolTable2.VbSubDeclKeyword).apply(
											env.lookupVariable(SymbolTable2.Modifiers)
											.crossCons(
												env.lookupVariable(SymbolTable2.Type)
												.crossCons(
													env.lookupVariable(SymbolTable2.MethodName)
													.crossCons(
														env.lookupVariable(SymbolTable2.Args)
														.crossCons(
															env.lookupVariable(SymbolTable2.Imps)
															.crossCons(
																env.lookupVariable(SymbolTable2.Body)
																.crossCons(
																	env.lookupVariable(SymbolTable2.HandlesName)
																	.crossCons(
																		Compound.nil
																	)
																)
															)
														)
													)
												)
											),
											null,
											globals
										)
										.crossCons(
											Compound.nil
										)
									),
									null,
									globals
								)
								.crossCons(
									Compound.nil
								),
								null,
								globals
							);
			}
		/// <summary>
		/// Requires exactly two arguments: the first binds EventParamName and the second binds
		/// Args. Unlike the seven-field rules, there is no functor check, so any two values match.
		/// </summary>
		public Flowable BindTwoArguments(Compound exp, Environment env, Globals globals) {
			Frame cframe = PairFrame.nil;
			
				if (exp.Length() == 2) {
					cframe=cframe.addBinding(new Binding(SymbolTable2.EventParamName, (Flowable)exp.car));
					exp=exp.cdr;
					cframe=cframe.addBinding(new Binding(SymbolTable2.Args, (Flowable)exp.car));
					exp=exp.cdr;
					
					return cframe;
					
				}
			
				return KStream.theEmptyStream;
			
		}
		/// <summary>
		/// Only forwards to EvaluateBodyGoals.
		/// </summary>
		public Flowable EvaluateBody(Environment env, Globals globals) {
			return EvaluateBodyGoals(env, globals);
		}
		/// <summary>
		/// Takes the first value of Args and expects a SegmentAtom holding exactly two three-field
		/// VbArg forms; the third field of the first is bound as LastRow and that of the second as
		/// LastCol. On a match it returns a Segment that first defines LastRow with a
		/// DataGridViewRowTypeName constructor and Nothing, and LastCol as Integer with
		/// MinusOneValue. The Segment then holds an If that runs only when NewEventObjectName's
		/// PreviousCellName is not Nothing. That If assigns LastRow the RowsName entry at
		/// PreviousCellName's RowIndexName when that index is below RowsName's CountName, and
		/// assigns LastCol PreviousCellName's ColumnIndexName.
		/// </summary>
		public Flowable EvaluateBodyGoals(Environment env, Globals globals) {
			Sexp head = env.lookupVariable(SymbolTable2.Args).getHead();
			Flowable match_result = null;
			Frame cframe = PairFrame.nil;
			// EvaluateSegment yields the empty stream when the value is not a SegmentAtom, when
			// the segment is empty, or when its first entry is not a three-field VbArg.
			if (!((match_result = EvaluateSegment(head, cframe, env, globals)) == KStream.theEmptyStream)) { 
				// Only the first solution's frame is used, which gives the environment the F1,
				// Type1, LastRow, F2, Type2 and LastCol bindings.
				env = env.adjoin((Frame)(match_result.getHead()));
				// Each CachedCompounds slot used below is filled on first use with a one-element
				// Compound through the ?? assignment and reused on later calls.
				return env.lookupVariable(SymbolTable2.Segment).apply(
					env.lookupVariable(SymbolTable2.DefKeyword).apply(
						env.lookupVariable(SymbolTable2.LastRow).crossCons(
							env.lookupVariable(SymbolTable2.ConstructorKeyword).apply(
								(CachedCompounds.EventCompoundSlot14 ?? (CachedCompounds.EventCompoundSlot14 = new Compound(CachedCompounds.DataGridViewRowTypeName, Compound.nil))),
								null,
								globals
							)
							.crossCons(
								env.lookupVariable(SymbolTable2.NothingKeyword).apply(
									Compound.nil,
									null,
									globals
								)
								.crossCons(
									Compound.nil
								)
							)
						),
						null,
						globals
					)
					.crossCons(
						env.lookupVariable(SymbolTable2.DefKeyword).apply(
							env.lookupVariable(SymbolTable2.LastCol).crossCons(
								env.lookupVariable(SymbolTable2.IntegerKeyword).apply(
									Compound.nil,
									null,
									globals
								)
								.crossCons(
									(CachedCompounds.MinusOneValue)
									.crossCons(
										Compound.nil
									)
								)
							),
							null,
							globals
						)
						.crossCons(
							env.lookupVariable(SymbolTable2.IfKeyword).apply(
								env.lookupVariable(SymbolTable2.NotKeyword).apply(
									env.lookupVariable(SymbolTable2.VbIsNothingKeyword).apply(
										env.lookupVariable(SymbolTable2.DotKeyword).apply(
											env.lookupVariable(SymbolTable2.IdKeyword).apply(
												env.lookupVariable(SymbolTable2.NewEventObjectName)
												.crossCons(
													Compound.nil
												),
												null,
												globals
											)
											.crossCons(
												env.lookupVariable(SymbolTable2.IdKeyword).apply(
													(CachedCompounds.EventCompoundSlot13 ?? (CachedCompounds.EventCompoundSlot13 = new Compound(CachedCompounds.PreviousCellName, Compound.nil))),
													null,
													globals
												)
												.crossCons(
													Compound.nil
												)
											),
											null,
											globals
										)
										.crossCons(
											env.lookupVariable(SymbolTable2.NothingKeyword).apply(
												Compound.nil,
												null,
												globals
											)
											.crossCons(
												Compound.nil
											)
										),
										null,
										globals
									)
									.crossCons(
										Compound.nil
									),
									null,
									globals
								)
								.crossCons(
									env.lookupVariable(SymbolTable2.SeqKeyword).apply(
										env.lookupVariable(SymbolTable2.IfKeyword).apply(
											env.lookupVariable(SymbolTable2.LessThanKeyword).apply(
												env.lookupVariable(SymbolTable2.DotKeyword).apply(
													env.lookupVariable(SymbolTable2.DotKeyword).apply(
														env.lookupVariable(SymbolTable2.IdKeyword).apply(
															env.lookupVariable(SymbolTable2.NewEventObjectName)
															.crossCons(
																Compound.nil
															),
															null,
															globals
														)
														.crossCons(
															env.lookupVariable(SymbolTable2.IdKeyword).apply(
																(CachedCompounds.EventCompoundSlot13 ?? (CachedCompounds.EventCompoundSlot13 = new Compound(CachedCompounds.PreviousCellName, Compound.nil))),
																null,
																globals
															)
															.crossCons(
																Compound.nil
															)
														),
														null,
														globals
													)
													.crossCons(
														env.lookupVariable(SymbolTable2.IdKeyword).apply(
															(CachedCompounds.EventCompoundSlot31 ?? (CachedCompounds.EventCompoundSlot31 = new Compound(CachedCompounds.RowIndexName, Compound.nil))),
															null,
															globals
														)
														.crossCons(
															Compound.nil
														)
													),
													null,
													globals
												)
												.crossCons(
													env.lookupVariable(SymbolTable2.DotKeyword).apply(
														env.lookupVariable(SymbolTable2.DotKeyword).apply(
															env.lookupVariable(SymbolTable2.IdKeyword).apply(
																env.lookupVariable(SymbolTable2.NewEventObjectName)
																.crossCons(
																	Compound.nil
																),
																null,
																globals
															)
															.crossCons(
																env.lookupVariable(SymbolTable2.IdKeyword).apply(
																	(CachedCompounds.EventCompoundSlot33 ?? (CachedCompounds.EventCompoundSlot33 = new Compound(CachedCompounds.RowsName, Compound.nil))),
																	null,
																	globals
																)
																.crossCons(
																	Compound.nil
																)
															),
															null,
															globals
														)
														.crossCons(
															env.lookupVariable(SymbolTable2.IdKeyword).apply(
																(CachedCompounds.EventCompoundSlot12 ?? (CachedCompounds.EventCompoundSlot12 = new Compound(CachedCompounds.CountName, Compound.nil))),
																null,
																globals
															)
															.crossCons(
																Compound.nil
															)
														),
														null,
														globals
													)
													.crossCons(
														Compound.nil
													)
												),
												null,
												globals
											)
											.crossCons(
												env.lookupVariable(SymbolTable2.AssignKeyword).apply(
													env.lookupVariable(SymbolTable2.IdKeyword).apply(
														env.lookupVariable(SymbolTable2.LastRow)
														.crossCons(
															Compound.nil
														),
														null,
														globals
													)
													.crossCons(
														env.lookupVariable(SymbolTable2.ValInArrayKeyword).apply(
															env.lookupVariable(SymbolTable2.DotKeyword).apply(
																env.lookupVariable(SymbolTable2.IdKeyword).apply(
																	env.lookupVariable(SymbolTable2.NewEventObjectName)
																	.crossCons(
																		Compound.nil
																	),
																	null,
																	globals
																)
																.crossCons(
																	env.lookupVariable(SymbolTable2.IdKeyword).apply(
																		(CachedCompounds.EventCompoundSlot33 ?? (CachedCompounds.EventCompoundSlot33 = new Compound(CachedCompounds.RowsName, Compound.nil))),
																		null,
																		globals
																	)
																	.crossCons(
																		Compound.nil
																	)
																),
																null,
																globals
															)
															.crossCons(
																env.lookupVariable(SymbolTable2.DotKeyword).apply(
																	env.lookupVariable(SymbolTable2.DotKeyword).apply(
																		env.lookupVariable(SymbolTable2.IdKeyword).apply(
																			env.lookupVariable(SymbolTable2.NewEventObjectName)
																			.crossCons(
																				Compound.nil
																			),
																			null,
																			globals
																		)
																		.crossCons(
																			env.lookupVariable(SymbolTable2.IdKeyword).apply(
																				(CachedCompounds.EventCompoundSlot13 ?? (CachedCompounds.EventCompoundSlot13 = new Compound(CachedCompounds.PreviousCellName, Compound.nil))),
																				null,
																				globals
																			)
																			.crossCons(
																				Compound.nil
																			)
																		),
																		null,
																		globals
																	)
																	.crossCons(
																		env.lookupVariable(SymbolTable2.IdKeyword).apply(
																			(CachedCompounds.EventCompoundSlot31 ?? (CachedCompounds.EventCompoundSlot31 = new Compound(CachedCompounds.RowIndexName, Compound.nil))),
																			null,
																			globals
																		)
																		.crossCons(
																			Compound.nil
																		)
																	),
																	null,
																	globals
																)
																.crossCons(
																	Compound.nil
																)
															),
															null,
															globals
														)
														.crossCons(
															Compound.nil
														)
													),
													null,
													globals
												)
												.crossCons(
													Compound.nil
												)
											),
											null,
											globals
										)
										.crossCons(
											env.lookupVariable(SymbolTable2.AssignKeyword).apply(
												env.lookupVariable(SymbolTable2.IdKeyword).apply(
													env.lookupVariable(SymbolTable2.LastCol)
													.crossCons(
														Compound.nil
													),
													null,
													globals
												)
												.crossCons(
													env.lookupVariable(SymbolTable2.DotKeyword).apply(
														env.lookupVariable(SymbolTable2.DotKeyword).apply(
															env.lookupVariable(SymbolTable2.IdKeyword).apply(
																env.lookupVariable(SymbolTable2.NewEventObjectName)
																.crossCons(
																	Compound.nil
																),
																null,
																globals
															)
															.crossCons(
																env.lookupVariable(SymbolTable2.IdKeyword).apply(
																	(CachedCompounds.EventCompoundSlot13 ?? (CachedCompounds.EventCompoundSlot13 = new Compound(CachedCompounds.PreviousCellName, Compound.nil))),
																	null,
																	globals
																)
																.crossCons(
																	Compound.nil
																)
															),
															null,
															globals
														)
														.crossCons(
															env.lookupVariable(SymbolTable2.IdKeyword).apply(
																(CachedCompounds.EventCompoundSlot56 ?? (CachedCompounds.EventCompoundSlot56 = new Compound(CachedCompounds.ColumnIndexName, Compound.nil))),
																null,
																globals
															)
															.crossCons(
																Compound.nil
															)
														),
														null,
														globals
													)
													.crossCons(
														Compound.nil
													)
												),
												null,
												globals
											)
											.crossCons(
												Compound.nil
											)
										),
										null,
										globals
									)
									.crossCons(
										Compound.nil
									)
								),
								null,
								globals
							)
							.crossCons(
								Compound.nil
							)
						)
					),
					null,
					globals
				);
			}
			else {
				// Reached when Args holds no matching two-entry segment: an empty frame is
				// adjoined, and Segment is applied to an empty list, so the rule still yields a
				// Segment instead of failing.
				cframe=PairFrame.nil;
				env=env.adjoin((Frame)(cframe.getHead()));
				return env.lookupVariable(SymbolTable2.Segment).apply(
					Compound.nil,
					null,
					globals
				);
			}
		}
		/// <summary>
		/// Unwraps a SegmentAtom into its Compound of entries; any other value fails with the empty
		/// stream.
		/// </summary>
		public Flowable EvaluateSegment(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if (exp is SegmentAtom) { 
				return EvaluateSequence(((SegmentAtom)exp).segmentValue(), cframe, env, globals);
			}
		return KStream.theEmptyStream;
			
		}
		/// <summary>
		/// Matches the first entry with MatchHeadFunctor, then continues every solution through
		/// call label 1 to match the tail. An empty segment fails.
		/// </summary>
		public Flowable EvaluateSequence(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (!(exp == Compound.nil)) { 
				Flowable match_result = MatchHeadFunctor(exp.car, cframe, env, globals);
				LogicClosure closure = this;
				int methodlabel = 1;
				// Order matters: call reads state[0] as Compound, state[1] as Environment and
				// state[2] as Globals.
				object[] state = new object[3];
				state[0] = exp.cdr;
				state[1] = env;
				state[2] = globals;
				return match_result.flatmap(new GenericInternalFunction(closure, methodlabel, state));
			}
		return KStream.theEmptyStream;
			
		}
		/// <summary>
		/// The tail must hold exactly one more entry; for example, a segment of three VbArg forms
		/// leaves a two-element tail here and fails.
		/// </summary>
		public Flowable EvaluateTailForm(Compound exp, Frame cframe, Environment env, Globals globals) {
			
				if (!((exp == Compound.nil || exp.cdr!=Compound.nil))) {
					return MatchTailFunctor(exp.car, cframe, env, globals);
				}
			
				return KStream.theEmptyStream;
			
		}
		public Flowable MatchTailFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
			// Same VbArgKeyword check as MatchHeadFunctor; the two differ only in the names their
			// three fields are bound to.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolTable2.VbArgKeyword)) != null)
			{
				return BindThreeArguments(((Compound)exp).cdr, cframe, env, globals);
			}
		return KStream.theEmptyStream;
			
		}
		/// <summary>
		/// Binds the second VbArg's fields to F2, Type2 and LastCol, extending the frame passed in
		/// from the head match rather than starting from an empty one.
		/// </summary>
		public Flowable BindThreeArguments(Compound exp, Frame cframe, Environment env, Globals globals) {
			
				if (exp.Length() == 3) {
					cframe=cframe.addBinding(new Binding(SymbolTable2.F2, (Flowable)exp.car));
					exp=exp.cdr;
					cframe=cframe.addBinding(new Binding(SymbolTable2.Type2, (Flowable)exp.car));
					exp=exp.cdr;
					cframe=cframe.addBinding(new Binding(SymbolTable2.LastCol, (Flowable)exp.car));
					exp=exp.cdr;
					
					return cframe;
					
				}
			
				return KStream.theEmptyStream;
			
		}
		public Flowable MatchHeadFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolTable2.VbArgKeyword)) != null)
			{
				return BindInfixArguments(((Compound)exp).cdr, cframe, env, globals);
			}
		return KStream.theEmptyStream;
			
		}
		/// <summary>
		/// Binds the first VbArg's fields to F1, Type1 and LastRow on the empty frame from
		/// EvaluateBodyGoals; any length other than three fails.
		/// </summary>
		public Flowable BindInfixArguments(Compound exp, Frame cframe, Environment env, Globals globals) {
			
				if (exp.Length() == 3) {
					cframe=cframe.addBinding(new Binding(SymbolTable2.F1, (Flowable)exp.car));
					exp=exp.cdr;
					cframe=cframe.addBinding(new Binding(SymbolTable2.Type1, (Flowable)exp.car));
					exp=exp.cdr;
					cframe=cframe.addBinding(new Binding(SymbolTable2.LastRow, (Flowable)exp.car));
					exp=exp.cdr;
					
					return cframe;
					
				}
			
				return KStream.theEmptyStream;
			
		}
		/// <summary>
		/// Matches a list of exactly one element and binds it to Exp; no shape check is made on the
		/// element itself.
		/// </summary>
		public Flowable BindSingleArgument(Compound exp, Environment env, Globals globals) {
			Frame cframe = PairFrame.nil;
			
				if (!(exp == Compound.nil || exp.cdr!=Compound.nil)) {
					cframe=cframe.addBinding(new Binding(SymbolTable2.Exp, (Flowable)exp.car));
					return cframe;
				}
			
				return KStream.theEmptyStream;
			
		}
		/// <summary>
		/// Defines ColArgs in the environment as NewKeyword applied to a constructor of the cached
		/// CellEventArgsTypeName and to ParamKeyword's result, forcing it so the definition exists.
		/// It then returns ChangeCallEventParams applied to (Exp, ColArgs). The definition must
		/// come first because the return expression looks ColArgs up.
		/// </summary>
		public Flowable DefineSymbolBinding(Environment env, Globals globals) {
			((Sexp)env.defineVariable(SymbolTable2.ColArgs, 
								env.lookupVariable(SymbolTable2.NewKeyword).apply(
									env.lookupVariable(SymbolTable2.ConstructorKeyword).apply(
										(CachedCompounds.EventCompoundSlot38 ?? (CachedCompounds.EventCompoundSlot38 = new Compound(CachedCompounds.CellEventArgsTypeName, Compound.nil))),
										null,
										globals
									)
									.crossCons(
										env.lookupVariable(SymbolTable2.ParamKeyword).apply(
											Compound.nil,
											null,
											globals
										)
										.crossCons(
											Compound.nil
										)
									),
									null,
									globals
								)
								)).forceAllSolutions();
			return 
				env.lookupVariable(SymbolTable2.ChangeCallEventParams).apply(
					env.lookupVariable(SymbolTable2.Exp).crossCons(
						env.lookupVariable(SymbolTable2.ColArgs).crossCons(
							Compound.nil
						)
					),
					null,
					globals
				);
		}
		/// <summary>
		/// Same one-element check as EvaluateHeadForm, feeding rule 0.
		/// </summary>
		public Flowable EvaluateAssertForm(Compound exp, Environment env, Globals globals) {
			Frame cframe = PairFrame.nil;
			
				if (!((exp == Compound.nil || exp.cdr!=Compound.nil))) {
					return MatchAssertFunctor(exp.car, cframe, env, globals);
				}
			
				return KStream.theEmptyStream;
			
		}
		/// <summary>
		/// Accepts only a VbSubDeclKeyword form, as MatchFunctorForm does.
		/// </summary>
		public Flowable MatchAssertFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolTable2.VbSubDeclKeyword)) != null)
			{
				return BindAssertArguments(((Compound)exp).cdr, cframe, env, globals);
			}
		return KStream.theEmptyStream;
			
		}
		/// <summary>
		/// Same seven-field binding as BindSevenArguments: Modifiers, Type, MethodName, Args, Imps,
		/// Body and HandlesName in that order, or the empty stream for any other length.
		/// </summary>
		public Flowable BindAssertArguments(Compound exp, Frame cframe, Environment env, Globals globals) {
			
				if (exp.Length() == 7) {
					cframe=cframe.addBinding(new Binding(SymbolTable2.Modifiers, (Flowable)exp.car));
					exp=exp.cdr;
					cframe=cframe.addBinding(new Binding(SymbolTable2.Type, (Flowable)exp.car));
					exp=exp.cdr;
					cframe=cframe.addBinding(new Binding(SymbolTable2.MethodName, (Flowable)exp.car));
					exp=exp.cdr;
					cframe=cframe.addBinding(new Binding(SymbolTable2.Args, (Flowable)exp.car));
					exp=exp.cdr;
					cframe=cframe.addBinding(new Binding(SymbolTable2.Imps, (Flowable)exp.car));
					exp=exp.cdr;
					cframe=cframe.addBinding(new Binding(SymbolTable2.Body, (Flowable)exp.car));
					exp=exp.cdr;
					cframe=cframe.addBinding(new Binding(SymbolTable2.HandlesName, (Flowable)exp.car));
					exp=exp.cdr;
					
					return cframe;
					
				}
			
				return KStream.theEmptyStream;
			
		}
		/// <summary>
		/// Same two-step shape as ExecuteRuleQuery, except Body becomes a SeqKeyword form built
		/// from RubyEventFormatErrorParameterCorrection applied to (EventArgsName, Args, Body),
		/// with nothing appended. The old Body therefore reaches the new one only through that
		/// correction call. The returned expression is the same Segment and rebuilt VbSubDecl as in
		/// ExecuteRuleQuery.
		/// </summary>
		public Flowable ExecuteAssertion(Environment env, Globals globals) {
			
				env.setVariable(SymbolTable2.Body,
								env.lookupVariable(SymbolTable2.SeqKeyword).apply(
									env.lookupVariable(SymbolTable2.RubyEventFormatErrorParameterCorrection).apply(
										(CachedCompounds.EventArgsName)
										.crossCons(
											env.lookupVariable(SymbolTable2.Args).crossCons(
												env.lookupVariable(SymbolTable2.Body).crossCons(
													Compound.nil
												)
											)
										),
										null,
										globals
									)
									.crossAppend(
										Compound.nil
									),
									null,
									globals
								)
								).forceAllSolutions();
				// Body is forced above, so the lookup here inside the rebuilt VbSubDecl reads the
				// replaced value.
				return env.lookupVariable(SymbolTable2.SeqKeyword).apply(
								env.lookupVariable(SymbolTable2.ChangeRubyEventParamsToWfcEvents).apply(
									env.lookupVariable(SymbolTable2.Segment).apply(
										env.lookupVariable(SymbolTable2.VbArgKeyword).apply(
											(Globals.FALSE)
											.crossCons(
												env.lookupVariable(SymbolTable2.ConstructorKeyword).apply(
													env.lookupVariable(SymbolTable2.NewEventSenderArg)
													.crossCons(
														Compound.nil
													),
													null,
													globals
												)
												.crossCons(
													(CachedCompounds.EventSenderName)
													.crossCons(
														Compound.nil
													)
												)
											),
											null,
											globals
										)
										.crossCons(
											env.lookupVariable(SymbolTable2.VbArgKeyword).apply(
												(Globals.FALSE)
												.crossCons(
													env.lookupVariable(SymbolTable2.ConstructorKeyword).apply(
														env.lookupVariable(SymbolTable2.NewEventArgs)
														.crossCons(
															Compound.nil
														),
														null,
														globals
													)
													.crossCons(
														(CachedCompounds.EventArgsName)
														.crossCons(
															Compound.nil
														)
													)
												),
												null,
												globals
											)
											.crossCons(
												Compound.nil
											)
										),
										null,
										globals
									)
									.crossCons(
										env.lookupVariable(SymbolTable2.VbSubDeclKeyword).apply(
											env.lookupVariable(SymbolTable2.Modifiers)
											.crossCons(
												env.lookupVariable(SymbolTable2.Type)
												.crossCons(
													env.lookupVariable(SymbolTable2.MethodName)
													.crossCons(
														env.lookupVariable(SymbolTable2.Args)
														.crossCons(
															env.lookupVariable(SymbolTable2.Imps)
															.crossCons(
																env.lookupVariable(SymbolTable2.Body)
																.crossCons(
																	env.lookupVariable(SymbolTable2.HandlesName)
																	.crossCons(
																		Compound.nil
																	)
																)
															)
														)
													)
												)
											),
											null,
											globals
										)
										.crossCons(
											Compound.nil
										)
									),
									null,
									globals
								)
								.crossCons(
									Compound.nil
								),
								null,
								globals
							);
			}
		
	}

}
