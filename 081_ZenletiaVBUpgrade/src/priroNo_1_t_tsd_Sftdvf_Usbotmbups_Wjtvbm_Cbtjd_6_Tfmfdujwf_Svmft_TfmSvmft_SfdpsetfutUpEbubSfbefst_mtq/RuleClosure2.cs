namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_SfdpsetfutUpEbubSfbefst_mtq
{
				using System;
				[Serializable()]
				public class RuleClosure2 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
				{
								/// <summary>
								/// Selects the branch of apply: 0 matches a NotSymbol form, 1 a
								/// ParenSymbol form, 2 an OrSymbol segment fold, 3 one step of that
								/// fold, and 4 answers FALSE for any two-element argument list.
								/// </summary>
								public int closureid = 0;
								/// <summary>
								/// Stores the id and hands env to ClosureAtom; the globals argument
								/// is not kept, so getcopy can pass null for it.
								/// </summary>
								public RuleClosure2(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
								{
												closureid = cid;
								}
								/// <summary>
								/// Argument matcher for id 4: only a list of length 2 matches,
								/// binding RsRefSymbol to the first element and ConditionSymbol to
								/// the second in a frame built from PairFrame.nil. For example, (r
								/// c) gives the frame {RsRef = r, Condition = c}. Any other length
								/// yields the empty stream, which apply treats as a failed match.
								/// </summary>
								public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildPairFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
								{
												Zenletia.Kablok.Runtime.evaluator.environments.Frame binding5 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
												if (exp.Length() == 2)
												{
																binding5 = binding5.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.RsRefSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
																exp = exp.cdr;
																binding5 = binding5.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.ConditionSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
																exp = exp.cdr;
																return binding5;
												}
												else
												{
																return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
												}
								}
								/// <summary>
								/// Body for id 4: once the two-element pattern has matched, the
								/// answer is Globals.FALSE whatever the bound values are.
								/// </summary>
								public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnFalse(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
								{
												return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
								}
								/// <summary>
								/// Argument matcher for id 2. The list must hold exactly two
								/// elements: the first is bound to RsRefSymbol and the second goes
								/// to MatchFunctorBody together with the partial frame. For
								/// example, (r (or-form)) continues with the or-form, while (r) or
								/// (r x y) fail with the empty stream.
								/// </summary>
								public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
								{
												Zenletia.Kablok.Runtime.evaluator.environments.Frame binding2 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
												// End of list is detected throughout this class by
												// comparing with the Compound.nil instance by
												// identity.
												bool conditional3 = (object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
												if (!conditional3)
												{
																binding2 = binding2.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.RsRefSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
																exp = exp.cdr;
												}
												else
												{
																return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
												}
												// This is true when nothing follows the reference or
												// when more than one item follows, so only a single
												// remaining element lets matching continue.
												conditional3 = (object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !((object) exp.cdr == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
												if (!conditional3)
												{
																// exp.car is the one remaining element, the
																// candidate OrSymbol form, passed along with the
																// frame that already holds RsRefSymbol.
																return MatchFunctorBody(exp.car, binding2, env, globals);
												}
												else
												{
																return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
												}
								}
								/// <summary>
								/// A non-null result from wfeFunctorCheckExpression is treated as a
								/// compound headed by OrSymbol, and its cdr (the operand list)
								/// becomes the segment. Any other shape fails with the empty
								/// stream.
								/// </summary>
								public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorBody(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
								{
												if ((object) (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.OrSymbol)) != null)
												{
																return SegmentFrame(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
												}
												else
												{
																return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
												}
								}
								/// <summary>
								/// Forwards the operand list to AddSegmentBinding, passing it both
								/// as the segment and as iseg.
								/// </summary>
								public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SegmentFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
								{
												return AddSegmentBinding(exp, exp, cframe, env, globals);
								}
								public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddSegmentBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
								{
												// Wraps the whole operand list in a SegmentAtom
												// bound to ConditionsSymbol and returns the extended
												// frame. For example, an OrSymbol form with operands
												// c1 c2 leaves Conditions holding the segment (c1
												// c2).
												return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.ConditionsSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
								}
								/// <summary>
								/// Folds every condition in ConditionsSymbol. ResultSymbol starts
								/// as TRUE, the function bound to MapSegmentSymbol is applied to a
								/// new id-3 closure and the conditions, and the final ResultSymbol
								/// is returned. The id-3 closure captures this env, so its lookups
								/// of RsRefSymbol and ResultSymbol and its setVariable reach the
								/// bindings made here.
								/// </summary>
								public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InitializeRules(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
								{
												((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(RuleSymbols.ResultSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.evaluator.Globals.TRUE)).forceAllSolutions();
												// The argument list (closure Conditions) is built
												// with crossCons onto Compound.nil, and
												// forceAllSolutions is called on the mapping before
												// ResultSymbol is read to produce the answer.
												env.lookupVariable(RuleSymbols.MapSegmentSymbol).apply(new RuleClosure2(3, env, globals).crossCons(env.lookupVariable(RuleSymbols.ConditionsSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).forceAllSolutions();
												return env.lookupVariable(RuleSymbols.ResultSymbol);
								}
								/// <summary>
								/// Argument matcher for id 3: it needs exactly one argument, which
								/// is bound to XSymbol; an empty or longer list yields the empty
								/// stream.
								/// </summary>
								public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
								{
												Zenletia.Kablok.Runtime.evaluator.environments.Frame binding5 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
												// The test reads as: not (empty, or more than one
												// element), that is, exactly one element.
												if (!((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : !((object) exp.cdr == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
												{
																binding5 = binding5.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.XSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
																return binding5;
												}
												else
												{
																return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
												}
								}
								/// <summary>
								/// One step of the fold. It binds PartialResultSymbol to
								/// IsEofConditionSymbol applied to (RsRef X), then sets
								/// ResultSymbol to FALSE if its head is already FALSE, and
								/// otherwise to the partial result. Trace with conditions answering
								/// TRUE, FALSE, TRUE: Result starts as TRUE and becomes TRUE,
								/// FALSE, FALSE, so one FALSE sticks and otherwise the last partial
								/// result wins.
								/// </summary>
								public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessSolutions(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
								{
												((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(RuleSymbols.PartialResultSymbol, env.lookupVariable(RuleSymbols.IsEofConditionSymbol).apply(env.lookupVariable(RuleSymbols.RsRefSymbol).crossCons(env.lookupVariable(RuleSymbols.XSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals))).forceAllSolutions();
												// The head of the current Result is compared with
												// Globals.FALSE by identity, so only that exact
												// object counts as false.
												return env.setVariable(RuleSymbols.ResultSymbol, (object) env.lookupVariable(RuleSymbols.ResultSymbol).getHead() == (object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : env.lookupVariable(RuleSymbols.PartialResultSymbol));
								}
								/// <summary>
								/// Argument matcher for id 1, with the same two-element shape as
								/// MatchFunctorArgs: the first element is bound to RsRefSymbol and
								/// the second is checked by MatchSecondHead. What comes back is the
								/// stream of frames that passed the condition test, not the bare
								/// frame.
								/// </summary>
								public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseSecondPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
								{
												Zenletia.Kablok.Runtime.evaluator.environments.Frame binding2 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
												bool conditional3 = (object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
												if (!conditional3)
												{
																binding2 = binding2.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.RsRefSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
																exp = exp.cdr;
												}
												else
												{
																return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
												}
												conditional3 = (object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !((object) exp.cdr == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
												if (!conditional3)
												{
																return MatchSecondHead(exp.car, binding2, env, globals);
												}
												else
												{
																return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
												}
								}
								/// <summary>
								/// Only a second argument headed by ParenSymbol continues, and its
								/// operand list (the cdr) goes on to MatchSecondTail.
								/// </summary>
								public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSecondHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
								{
												if ((object) (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.ParenSymbol)) != null)
												{
																return MatchSecondTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
												}
												else
												{
																return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
												}
								}
								/// <summary>
								/// Exactly one operand is allowed: it becomes ConditionSymbol in
								/// the frame, and ProcessSecondResult then decides whether that
								/// frame survives. A ParenSymbol form with no operands or with two
								/// operands fails here.
								/// </summary>
								public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSecondTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
								{
												if (!((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : !((object) exp.cdr == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
												{
																return ProcessSecondResult(BindSecondValue(exp.car, cframe, env, globals), env, globals);
												}
												else
												{
																return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
												}
								}
								/// <summary>
								/// Filters the match. The condition goal runs in env adjoined with
								/// the frame, and the frame is kept when the goal's answer is not
								/// FALSE. An empty answer drops the frame, a single answer is
								/// tested directly, and a multi-valued answer is flatmapped with
								/// label 2, which returns the frame once for each non-FALSE
								/// element.
								/// </summary>
								public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessSecondResult(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
								{
												// A failed match passes straight through, so the
												// goal never runs without its bindings.
												if ((object) matchresult == (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
												{
																return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
												}
												Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
												// The frame is adjoined to the closure's own env, so
												// ApplySecondGoal sees RsRefSymbol and
												// ConditionSymbol on top of the enclosing bindings.
												result = ApplySecondGoal(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) matchresult), globals);
												if ((object) result == (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
												{
																result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
												}
												else
												{
																// For a singleton answer, the stream object itself
																// is compared with Globals.FALSE by identity.
																if (result.isSingletonStream())
																{
																				if ((object) result != (object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
																				{
																								result = matchresult;
																				}
																				else
																				{
																								result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
																				}
																}
																else
																{
																				// The state array carries the frame so that label 2
																				// in call can return it for each surviving element.
																				result = result.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, new object[] { matchresult }));
																}
												}
												return result;
								}
								/// <summary>
								/// Applies the function bound to IsEofConditionSymbol to the list
								/// (RsRef Condition), taking both values from the frame the caller
								/// adjoined and the function from further up the environment chain.
								/// </summary>
								public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplySecondGoal(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
								{
												return env.lookupVariable(RuleSymbols.IsEofConditionSymbol).apply(env.lookupVariable(RuleSymbols.RsRefSymbol).crossCons(env.lookupVariable(RuleSymbols.ConditionSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
								}
								/// <summary>
								/// Adds ConditionSymbol to the frame that already holds RsRefSymbol
								/// and returns the extended frame; this step cannot fail.
								/// </summary>
								public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSecondValue(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
								{
												cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.ConditionSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp));
												return cframe;
								}
								/// <summary>
								/// Body for id 1: any frame that passed the filter answers TRUE.
								/// </summary>
								public Zenletia.Kablok.Runtime.evaluator.streams.Flowable Succeed(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
								{
												return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
								}
								/// <summary>
								/// Argument matcher for id 0. It mirrors ParseSecondPair but
								/// expects a NotSymbol form, and its surviving frames come from the
								/// negative condition test.
								/// </summary>
								public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParsePatternArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
								{
												Zenletia.Kablok.Runtime.evaluator.environments.Frame binding2 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
												bool conditional3 = (object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
												if (!conditional3)
												{
																binding2 = binding2.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.RsRefSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
																exp = exp.cdr;
												}
												else
												{
																return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
												}
												conditional3 = (object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !((object) exp.cdr == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
												if (!conditional3)
												{
																return MatchPatternHead(exp.car, binding2, env, globals);
												}
												else
												{
																return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
												}
								}
								/// <summary>
								/// Only a second argument headed by NotSymbol continues, and its
								/// operand list goes on to MatchPatternTail.
								/// </summary>
								public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPatternHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
								{
												if ((object) (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.NotSymbol)) != null)
												{
																return MatchPatternTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
												}
												else
												{
																return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
												}
								}
								/// <summary>
								/// Exactly one operand is allowed, and it is bound to
								/// ConditionSymbol before ProcessPatternResult filters the frame.
								/// </summary>
								public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPatternTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
								{
												if (!((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : !((object) exp.cdr == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
												{
																return ProcessPatternResult(BindPatternValue(exp.car, cframe, env, globals), env, globals);
												}
												else
												{
																return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
												}
								}
								/// <summary>
								/// Filters the frame in the same way as ProcessSecondResult, but
								/// uses the goal from ApplyPatternGoal and flatmap label 0 for
								/// multi-valued answers. A frame survives when the negative
								/// condition does not answer FALSE.
								/// </summary>
								public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessPatternResult(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
								{
												if ((object) matchresult == (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
												{
																return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
												}
												Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
												result = ApplyPatternGoal(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) matchresult), globals);
												if ((object) result == (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
												{
																result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
												}
												else
												{
																if (result.isSingletonStream())
																{
																				if ((object) result != (object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
																				{
																								result = matchresult;
																				}
																				else
																				{
																								result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
																				}
																}
																else
																{
																				result = result.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[] { matchresult }));
																}
												}
												return result;
								}
								/// <summary>
								/// Applies IsEofNegativeConditionSymbol to (RsRef Condition); this
								/// is the only difference from ApplySecondGoal.
								/// </summary>
								public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyPatternGoal(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
								{
												return env.lookupVariable(RuleSymbols.IsEofNegativeConditionSymbol).apply(env.lookupVariable(RuleSymbols.RsRefSymbol).crossCons(env.lookupVariable(RuleSymbols.ConditionSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
								}
								/// <summary>
								/// Extends the frame with ConditionSymbol; this step cannot fail.
								/// </summary>
								public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPatternValue(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
								{
												cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.ConditionSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp));
												return cframe;
								}
								/// <summary>
								/// Body for id 0: TRUE for any frame that survived the negative
								/// test.
								/// </summary>
								public Zenletia.Kablok.Runtime.evaluator.streams.Flowable Accept(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
								{
												return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
								}
								/// <summary>
								/// Continuation dispatcher for the GenericInternalFunction objects
								/// created in apply and in the Process*Result methods. The label
								/// given there chooses the case here, state holds the values
								/// captured at that point, and arg is the element being mapped.
								/// </summary>
								public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
								{
												Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
												bool conditional4;
												switch (label)
												{
																// Label 4 continues id 2. The head of arg is a frame
																// from MatchFunctorArgs and is adjoined to the
																// closure's env before the fold runs; state[0] holds
																// the globals captured in apply.
																case 4:
																				// The adjoined environment is stored in the static
																				// member InternalFunction.addjoinresult, so every
																				// labelled call overwrites it, and it is read back
																				// straight away.
																				Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead());
																				result = InitializeRules(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
																				break;
																// Label 3 continues id 1 and answers TRUE for the
																// frame.
																case 3:
																				Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead());
																				result = Succeed(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
																				break;
																// Label 2 is the per-element filter of
																// ProcessSecondResult: an arg that is FALSE yields
																// the empty stream, and anything else yields the
																// captured frame in state[0].
																case 2:
																				conditional4 = (object) arg == (object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
																				if (!conditional4)
																				{
																								result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) state[0];
																				}
																				else
																				{
																								return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
																				}
																				break;
																// Label 1 continues id 0 and answers TRUE for the
																// frame.
																case 1:
																				Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead());
																				result = Accept(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
																				break;
																// Label 0 filters for ProcessPatternResult in
																// exactly the way label 2 does.
																case 0:
																				conditional4 = (object) arg == (object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
																				if (!conditional4)
																				{
																								result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) state[0];
																				}
																				else
																				{
																								return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
																				}
																				break;
												}
												return result;
								}
								/// <summary>
								/// Matches args according to closureid. The body is then either
								/// evaluated directly or, when exp is CallXOperatorSymbol, deferred
								/// by flatmapping the frame stream so that the body runs once per
								/// frame through call. Outside that operator, only the first frame
								/// (taken with getHead) is used.
								/// </summary>
								public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
								{
												Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
												Zenletia.Kablok.Runtime.evaluator.streams.Flowable binding4 = null;
												bool conditional5;
												object[] theState;
												switch (closureid)
												{
																case 3:
																				// Id 3 has no CallXOperatorSymbol branch, so the
																				// body for its single frame runs at once.
																				binding4 = BindSingleArgument(args, env, globals);
																				conditional5 = (object) binding4 == (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
																				if (!conditional5)
																				{
																								result = ProcessSolutions(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) binding4.getHead()), globals);
																				}
																				break;
																case 4:
																				// Id 4 likewise evaluates ReturnFalse without
																				// looking at exp.
																				binding4 = BuildPairFrame(args, env, globals);
																				conditional5 = (object) binding4 == (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
																				if (!conditional5)
																				{
																								result = ReturnFalse(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) binding4.getHead()), globals);
																				}
																				break;
																case 2:
																				binding4 = MatchFunctorArgs(args, env, globals);
																				conditional5 = (object) binding4 == (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
																				if (!conditional5)
																				{
																								// An identity check on exp decides between deferred
																								// and immediate evaluation.
																								conditional5 = (object) exp == (object) RuleSymbols.CallXOperatorSymbol;
																								if (!conditional5)
																								{
																												result = InitializeRules(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) binding4.getHead()), globals);
																								}
																								else
																								{
																												// The captured state is just globals, because each
																												// frame arrives as the mapped element.
																												result = binding4.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 4, theState = new object[] { globals }));
																								}
																				}
																				break;
																case 1:
																				binding4 = ParseSecondPair(args, env, globals);
																				conditional5 = (object) binding4 == (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
																				if (!conditional5)
																				{
																								conditional5 = (object) exp == (object) RuleSymbols.CallXOperatorSymbol;
																								if (!conditional5)
																								{
																												result = Succeed(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) binding4.getHead()), globals);
																								}
																								else
																								{
																												result = binding4.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, theState = new object[] { globals }));
																								}
																				}
																				break;
																case 0:
																				binding4 = ParsePatternArgs(args, env, globals);
																				conditional5 = (object) binding4 == (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
																				if (!conditional5)
																				{
																								conditional5 = (object) exp == (object) RuleSymbols.CallXOperatorSymbol;
																								if (!conditional5)
																								{
																												result = Accept(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) binding4.getHead()), globals);
																								}
																								else
																								{
																												result = binding4.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, theState = new object[] { globals }));
																								}
																				}
																				break;
												}
												// Shared failure handling for every id, which runs
												// only when the match produced the empty stream.
												conditional5 = !((object) binding4 == (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
												if (!conditional5)
												{
																// Under CallXOperatorSymbol, a failed match simply
																// gives no solutions.
																conditional5 = !((object) exp == (object) RuleSymbols.CallXOperatorSymbol);
																if (!conditional5)
																{
																				result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
																}
																else
																{
																				// Any other symbol is returned as it is; for
																				// example, a failed match with exp a SymbolAtom s
																				// returns s. A non-symbol exp raises
																				// OutOfTheLanguageException.
																				conditional5 = !((object) exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom);
																				if (!conditional5)
																				{
																								result = exp;
																				}
																				else
																				{
																								throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
																				}
																}
												}
												return result;
								}
								/// <summary>
								/// Rebinds the same id to a new environment; passing null globals
								/// is harmless because the constructor ignores that parameter.
								/// </summary>
								public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
								{
												return new RuleClosure2(closureid, env, null);
								}
				}
}
