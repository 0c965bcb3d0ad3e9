/*
 * Runs one of four rule bodies over S-expression code, chosen by the closure id given at
 * construction. apply requires exactly one argument. It matches or binds that argument into a
 * fresh frame, adjoins the frame to the closure's environment and evaluates the selected body.
 * Each body builds its result by looking up and applying functions named by SymbolRegistry
 * symbols. When the operator argument equals CallXOperatorSymbol, rules 3 and 1 map over every
 * matching frame through call, which re-enters the same bodies by label with the globals packed as
 * state; otherwise only the first frame is used. When binding fails, the operator argument decides
 * between an empty stream, returning the operator symbol itself, or an OutOfTheLanguageException.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_Wjtvbm_Cbtjd_6_wc_tubufnfou_mtq
{
	/// <summary>
	/// A serializable closure atom whose closureid field picks the body; the environment handed to
	/// the base constructor is the one read back as env by apply and call.
	/// </summary>
	[System.Serializable]
	public class RuleClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Matcher for rule 3. The argument list must hold exactly one element, so (x) passes while
		/// () and (x y) return theEmptyStream. The element is matched by a one-entry matcher list
		/// holding a HeadMatcher, and the frames from that direct match are then flat-mapped
		/// through SchMatcherInternalFunction with the same matcher list, element and SchSymbol, so
		/// the result may carry several frames.
		/// </summary>
		public   Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Matching starts from the empty frame rather than from any frame of the closure's
			// environment.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// True only for a one-element list: non-nil, with a nil tail. The same test guards
			// each binder and matcher entry in this file.
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				
				return new Zenletia.Kablok.Runtime.matcher.MatchSchArgs().apply(
						new Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList(new HeadMatcher(env), (Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList)null),
						exp.car,
						cframe,
						env,
						globals
				).flatmap(
						new Zenletia.Kablok.Runtime.matcher.SchMatcherInternalFunction(
								SymbolRegistry.SchSymbol,
								new Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList(new HeadMatcher(env), (Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList)null),
								exp.car,
								env
						)
				);
			}
			else
			{
				// apply detects failure by identity with this exact instance, so returning any
				// other empty stream here would be taken as a match.
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Body of rule 3, run in an environment holding the ISymbol binding made by HeadMatcher.
		/// It first defines LabelNameSymbol as the GetHashSymbol function applied to the values of
		/// ISymbol and BreakLabelHashSymbol, then asks NullQuerySymbol about that label to choose
		/// between two result shapes.
		/// </summary>
		public   Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExecuteRuleBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The definition is made in env itself, which apply built by adjoining the match
			// frame, and is forced with forceAllSolutions before the query below reads
			// LabelNameSymbol back from the same env.
			env.defineVariable(
					SymbolRegistry.LabelNameSymbol,
					env.lookupVariable(SymbolRegistry.GetHashSymbol).apply(
							env.lookupVariable(SymbolRegistry.ISymbol).crossCons(
									env.lookupVariable(SymbolRegistry.BreakLabelHashSymbol).crossCons(
											(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil
									)
							),
							(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,
							globals
					)
			).forceAllSolutions();

			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result;
			// Only the head of the NullQuerySymbol result is tested; any value other than
			// Globals.FALSE counts as true and picks the shorter form, which carries no label.
			if (env.lookupVariable(SymbolRegistry.NullQuerySymbol).apply(
							env.lookupVariable(SymbolRegistry.LabelNameSymbol).crossCons(
									(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil
							),
							(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,
							globals
                    ).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				// Argument lists end in Compound.nil, so Caret receives two arguments, the
				// SchSymbol value and the GetHash result for ISymbol and BreakHashSymbol, and
				// ReplaceBreakSymbol receives the single Caret result.
				result = env.lookupVariable(SymbolRegistry.ReplaceBreakSymbol).apply(
				env.lookupVariable(SymbolRegistry.CaretSymbol).apply(
						env.lookupVariable(SymbolRegistry.SchSymbol).crossCons(
								env.lookupVariable(SymbolRegistry.GetHashSymbol).apply(
										env.lookupVariable(SymbolRegistry.ISymbol).crossCons(
												env.lookupVariable(SymbolRegistry.BreakHashSymbol).crossCons(
														(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil
												)
										),
										(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,
										globals
								).crossCons(
										(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil
								)
						),
						(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,
						globals
						).crossCons(
								(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil
						),
						(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,
						globals

				);
			}else
			{
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound blankLineArgs;
				// blankLineArgs is the one-element list holding WellKnownAtoms.One. It is built on
				// first use and cached in the static WellKnownAtoms.CachedCompound01, so later
				// calls share the same list instance.
				if (WellKnownAtoms.CachedCompound01 != null)
				{
					blankLineArgs = WellKnownAtoms.CachedCompound01;
				}else
				{
					blankLineArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(
							(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)WellKnownAtoms.One,
							(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil
					);
					WellKnownAtoms.CachedCompound01 = blankLineArgs;
				}
				// Same shape as the branch above, but Caret's second argument is now a SeqSymbol
				// call over three items in order: the GetHash result, a LabelSymbol call on the
				// label name defined at the start, and a BlankLineSymbol call on blankLineArgs.
				result = env.lookupVariable(SymbolRegistry.ReplaceBreakSymbol).apply(
				env.lookupVariable(SymbolRegistry.CaretSymbol).apply(
						env.lookupVariable(SymbolRegistry.SchSymbol).crossCons(
								env.lookupVariable(SymbolRegistry.SeqSymbol).apply(
										env.lookupVariable(SymbolRegistry.GetHashSymbol).apply(
												env.lookupVariable(SymbolRegistry.ISymbol).crossCons(
														env.lookupVariable(SymbolRegistry.BreakHashSymbol).crossCons(
																(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil
														)
												),
												(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,
												globals
										).crossCons(
												env.lookupVariable(SymbolRegistry.LabelSymbol).apply(
														env.lookupVariable(SymbolRegistry.LabelNameSymbol).crossCons(
																(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil
														),
														(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,
														globals
												).crossCons(
														env.lookupVariable(SymbolRegistry.BlankLineSymbol).apply(
																blankLineArgs,
																(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,
																globals
														).crossCons(
																(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil
														)
												)
										),
										(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,
										globals
								).crossCons(
										(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil
								)
						),
						(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,
						globals
						).crossCons(
								(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil
						),
						(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,
						globals

				);
			}
			return result;
		}
		/// <summary>
		/// Binder for rule 2. For a one-element argument list it returns a new frame binding
		/// CodeSymbol to that element. The frame itself is returned as the Flowable, and apply
		/// reads it back with getHead.
		/// </summary>
		public   Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindHeadFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				// The extended frame is taken from addBinding's return value.
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.CodeSymbol, exp.car));
				return cframe;
			} else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Body of rule 2: returns the bound CodeSymbol value, so rule 2 gives back its single
		/// argument unchanged.
		/// </summary>
		public   Zenletia.Kablok.Runtime.evaluator.streams.Flowable LookupHeadArgument(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(SymbolRegistry.CodeSymbol);
		}
		/// <summary>
		/// Matcher for rule 1, the same as MatchArguments except that TailMatcher accepts a
		/// LabelSymbol form and binds NameSymbol instead of ISymbol.
		/// </summary>
		public   Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSecondArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				
				return new Zenletia.Kablok.Runtime.matcher.MatchSchArgs().apply(
						new Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList(new TailMatcher(env), (Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList)null),
						exp.car,
						cframe,
						env,
						globals
				).flatmap(
						new Zenletia.Kablok.Runtime.matcher.SchMatcherInternalFunction(
								SymbolRegistry.SchSymbol,
								new Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList(new TailMatcher(env), (Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList)null),
								exp.car,
								env
						)
				);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Body of rule 1: applies SegmentSymbol to NameSymbol's value plus the result of
		/// ExtractLabelsFromCodeSymbol. That function in turn is applied to a CaretSymbol call on
		/// SchSymbol's value and the result of NopSymbol called with no arguments.
		/// </summary>
		public   Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildQueryResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// crossAppend, not crossCons, attaches the ExtractLabelsFromCode result, so its
			// elements follow the name as further Segment arguments rather than forming one nested
			// argument.
			return env.lookupVariable(SymbolRegistry.SegmentSymbol).apply(
				env.lookupVariable(SymbolRegistry.NameSymbol).crossCons(
						env.lookupVariable(SymbolRegistry.ExtractLabelsFromCodeSymbol).apply(
								env.lookupVariable(SymbolRegistry.CaretSymbol).apply(
										env.lookupVariable(SymbolRegistry.SchSymbol).crossCons(
												env.lookupVariable(SymbolRegistry.NopSymbol).apply(
														(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,
														(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,
														globals
												).crossCons(
														(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil
												)
										),
										(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,
										globals
								).crossCons(
										(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil
								),
								(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,
								globals
						).crossAppend(
								(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil
						)
				),
				(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,
				globals
			);
		}
		/// <summary>
		/// Binder for rule 0, identical to BindHeadFrame. ApplyEmptyQuery does not look up
		/// CodeSymbol itself, so here the argument mainly has to be a one-element list.
		/// </summary>
		public   Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRestFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.CodeSymbol, exp.car));
				return cframe;
			} else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Body of rule 0: calls the SegmentSymbol function with an empty argument list.
		/// </summary>
		public   Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyEmptyQuery(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(SymbolRegistry.SegmentSymbol).apply(
				(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,
				(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,
				globals
			);
		}
		
		
		/// <summary>
		/// Re-entry point for GenericInternalFunction during the flatmap in apply. The head of arg
		/// is one match frame and state[0] holds the globals packed by apply; label 1 runs rule 3's
		/// body and label 0 runs rule 1's. Any other label returns null.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable resultFlowable = null;
			
			switch(label)
			{
				case 1:
					// The adjoined environment is kept in the static
					// InternalFunction.addjoinresult before use, so that field is overwritten on
					// each call.
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
					resultFlowable = ExecuteRuleBody(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult,
						(Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
				break;
				case 0:
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
					resultFlowable = BuildQueryResult(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult,
						(Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
				break;
			}
			return resultFlowable;
		}
		
		
		/// <summary>
		/// Selects the rule in apply. Only 0 to 3 are handled; any other id leaves both flowables
		/// null, so apply returns null.
		/// </summary>
		public int closureid = 0;

		/// <summary>
		/// globals is accepted but not stored; the closure keeps only the id and the environment
		/// given to the base class.
		/// </summary>
		public RuleClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
		{
			closureid = cid;
		}
		
		/// <summary>
		/// args is the call's argument list, while exp plays two roles. Compared with
		/// CallXOperatorSymbol, it chooses all-frames mode; when binding fails, it is the value
		/// returned or reported.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable resultFlowable = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable bindFlowable = null;
			bool flag;
			object[] callState;
			switch(closureid)
			{
				case 3:
					bindFlowable=MatchArguments(args, env, globals);

					// Failure is detected by identity with theEmptyStream, the value the binders
					// here return for a bad argument count.
					flag = bindFlowable == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					if (!flag)
					{
						flag = exp == SymbolRegistry.CallXOperatorSymbol;
						if (!flag)
						{
							// Without CallXOperatorSymbol, only the first frame of the match
							// stream is used, giving one result.
							resultFlowable = ExecuteRuleBody(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)bindFlowable.getHead()),globals);
						}else
						{
							
							Zenletia.Kablok.Runtime.evaluator.streams.Flowable firstArg = bindFlowable;
							RuleClosure secondArg = this;
							int thirdArg = 1;
							callState = new object[1];
							callState[0] = globals;
							// Every frame is fed through call with label 1, so ExecuteRuleBody
							// runs once per frame and the results are flat-mapped into one stream.
							// The globals travel in callState because call has no other parameter
							// for them.
							resultFlowable = firstArg.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(secondArg, thirdArg, callState));
						}
					}
				break;
				// Rule 2 binds without a matcher and ignores CallX mode, since its binder yields a
				// single frame.
				case 2:
					bindFlowable=BindHeadFrame(args, env, globals);

					flag = bindFlowable == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					if (!flag)
					{
						resultFlowable = LookupHeadArgument(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)bindFlowable.getHead()),globals);
					}
				break;
				// Rule 1 follows the same pattern as rule 3, using TailMatcher and
				// BuildQueryResult.
				case 1:
					bindFlowable=MatchSecondArguments(args, env, globals);

					flag = bindFlowable == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					if (!flag)
					{
						flag = exp == SymbolRegistry.CallXOperatorSymbol;
						if (!flag)
						{
							resultFlowable = BuildQueryResult(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)bindFlowable.getHead()),globals);
						}else
						{
							
							Zenletia.Kablok.Runtime.evaluator.streams.Flowable firstArg = bindFlowable;
							RuleClosure secondArg = this;
							// Label 0 in call routes to BuildQueryResult, the same body the
							// non-CallX branch above runs.
							int thirdArg = 0;
							callState = new object[1];
							callState[0] = globals;
							resultFlowable = firstArg.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(secondArg, thirdArg, callState));
						}
					}
				break;
				// Rule 0 follows the pattern of rule 2 but ends in ApplyEmptyQuery.
				case 0:
					bindFlowable=BindRestFrame(args, env, globals);

					flag = bindFlowable == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					if (!flag)
					{
						resultFlowable = ApplyEmptyQuery(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)bindFlowable.getHead()),globals);
					}
				break;
			}
			// Runs after every case: if binding failed, the operator argument decides the result.
			flag = bindFlowable == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			if (flag)
			{
				// In CallX mode, a failed binding yields theEmptyStream rather than an error.
				flag = exp == SymbolRegistry.CallXOperatorSymbol;
				if (flag)
				{
					resultFlowable = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}else
				{
					// Otherwise a symbol operator is returned unchanged, so a plain symbol passed
					// as exp comes back as the result when the argument does not fit.
					flag = exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom;
					if (flag)
					{
						resultFlowable = exp;
					}
					else
					{
						// Any other operator with a failed binding is reported with
						// OutOfTheLanguageException carrying exp.
						throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
					}
				}
			}
			return resultFlowable;		
		}
		
		/// <summary>
		/// A copy keeps the closure id but closes over the given environment; passing null globals
		/// loses nothing, since the constructor does not keep it.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new RuleClosure(closureid, env, null);
		}
		
		
		/// <summary>
		/// Matcher used by rule 3. It accepts an expression that WfeHelper checks against
		/// FixBreakSymbol and binds ISymbol to that form's single argument.
		/// </summary>
		[System.Serializable]
		public class HeadMatcher : Zenletia.Kablok.Runtime.matcher.SchMatcherFunc
		{
			/// <summary>
			/// Stored at construction, but MatchHead works with the env passed to match.
			/// </summary>
			private Zenletia.Kablok.Runtime.evaluator.environments.Environment env = null;
			public HeadMatcher(Zenletia.Kablok.Runtime.evaluator.environments.Environment e) : base()
			{
				env = e;
			}
			
			public   Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				// A non-null result from wfeFunctorCheckExpression replaces exp and is used as a
				// compound whose cdr is the argument list after the functor; null yields
				// theEmptyStream.
				if ((exp=(Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression (exp,SymbolRegistry.FixBreakSymbol))) != null)
				{
					return BindHeadArgument(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
				}else
				{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
			/// <summary>
			/// Extends the frame handed in by the match, not an empty one, with ISymbol bound to
			/// the lone argument; zero or two arguments fail.
			/// </summary>
			public   Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindHeadArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
				{
					cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.ISymbol, exp.car));
					return cframe;
				} else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
			
			/// <summary>
			/// Entry point called by the matcher list; it delegates to MatchHead with the same
			/// arguments.
			/// </summary>
			public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				return MatchHead(exp, cframe, env, globals);
			}
		}
		
		
		/// <summary>
		/// Matcher used by rule 1, the LabelSymbol counterpart of HeadMatcher, which binds
		/// NameSymbol.
		/// </summary>
		[System.Serializable]
		public class TailMatcher : Zenletia.Kablok.Runtime.matcher.SchMatcherFunc
		{
			private Zenletia.Kablok.Runtime.evaluator.environments.Environment env = null;
			public TailMatcher(Zenletia.Kablok.Runtime.evaluator.environments.Environment e) : base()
			{
				env = e;
			}
			
			public   Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTail(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				// As in HeadMatcher, null from the functor check means no match.
				if ((exp=(Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression (exp,SymbolRegistry.LabelSymbol))) != null)
				{
					return BindTailArgument(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
				}else
				{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
			/// <summary>
			/// Adds NameSymbol to the frame handed in by the match, under the same one-argument
			/// rule.
			/// </summary>
			public   Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTailArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
				{
					cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.NameSymbol, exp.car));
					return cframe;
				} else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
			
			/// <summary>
			/// Entry point called by the matcher list; it delegates to MatchTail.
			/// </summary>
			public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				return MatchTail(exp, cframe, env, globals);
			}
		}
		
	}
}
