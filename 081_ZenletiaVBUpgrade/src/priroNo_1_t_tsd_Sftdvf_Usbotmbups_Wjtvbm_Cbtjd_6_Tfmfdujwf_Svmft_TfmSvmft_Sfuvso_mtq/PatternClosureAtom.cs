/*
 * Rewrite rules run as closures. The closure id picks one of four rules. Each rule first matches
 * its argument list into a frame of bindings. On success it evaluates a body that calls functions
 * looked up by symbol in the closure's environment, extended with that frame. Matching and the
 * later steps are chained through lazy streams, with flatmap and interleave continuations routed
 * back through the numbered labels of each class's call method. The nested PatternMatcher searches
 * the elements of a Seq compound, and TypeGuardMatcher checks one type. A failed match falls back
 * to the empty stream, to the expression itself, or to an exception.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_Sfuvso_mtq {
	using System;

	/// <summary>
	/// Success and failure are told apart by reference. A match step returns a Frame on success,
	/// even the bindingless PairFrame.nil, and the shared KStream.theEmptyStream object on failure.
	/// Any new step must return that exact object to fail.
	/// </summary>
	[Serializable]
	public class PatternClosureAtom : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {

		/// <summary>
		/// Matching step of rule 3, which accepts exactly two arguments. For (a b) it binds Body to
		/// a and TypeKeyword to b in a fresh frame. For one or three arguments it returns the empty
		/// stream, and apply then takes its fallback path. The casts assume each argument is a
		/// Flowable.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTwoArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

			if(exp.Length()==2)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(CodeRuleSymbols.Body,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				// Step past the first argument so that car now names the second.
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(CodeRuleSymbols.TypeKeyword,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));

				return cframe;
			}else{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Body of rule 3. It calls whatever CreateReturnStatementsBlock2 is bound to, with the
		/// two-element list (Body TypeKeyword) read from the adjoined frame and null as the exp
		/// argument.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyBoundFunction(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(CodeRuleSymbols.CreateReturnStatementsBlock2).apply(
						env.lookupVariable(CodeRuleSymbols.Body).crossCons(
							env.lookupVariable(CodeRuleSymbols.TypeKeyword).crossCons(
								Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),
									null,
									globals);
		}

		/// <summary>
		/// Matching step of rule 2. Starting from an empty frame, the first argument goes through
		/// MatchSchArgs with a PatternMatcher and then through SchMatcherInternalFunction under the
		/// Sch symbol. Label 4 then passes every frame that comes out to BindLastElement, together
		/// with the remaining arguments. An empty argument list fails at once.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstElement(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

			if(!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable rest = new Zenletia.Kablok.Runtime.matcher.MatchSchArgs().apply(
							new Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList(new PatternClosureAtom.PatternMatcher(env), null),
							exp.car, cframe, env, globals).flatmap(
								new Zenletia.Kablok.Runtime.matcher.SchMatcherInternalFunction(CodeRuleSymbols.Sch,
									new Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList(new PatternClosureAtom.PatternMatcher(env), null),
									exp.car, env));
				// Label 4 receives each frame from the pattern match as its arg, while state
				// carries the unconsumed tail, so the second argument is checked once per
				// solution.
				return rest.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 4, new object[]{exp.cdr, env, globals}));
			}else{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Succeeds only when exactly one argument remains; the test fails both for nil and for a
		/// list with a cdr. For the remainder (t) it adds TypeKeyword = t to the incoming frame.
		/// For () or (t u) the whole solution is dropped.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindLastElement(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(CodeRuleSymbols.TypeKeyword,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
				return cframe;
			}else{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Body of rule 2, which rebuilds the matched Seq. The Seq function receives Section1's
		/// elements, then Section2's, then ForceCreateReturnStatements applied to Block, then
		/// Section3's. PowerSymbol is called with (Sch rebuiltSeq), and
		/// CreateReturnStatementsBlock2 with (thatResult TypeKeyword). Example: (x B c e y) matched
		/// as Section1 (x), Block B, Section2 (c), Section3 (y). The Seq call then gets (x c F(B)
		/// y), where F(B) is the ForceCreateReturnStatements result. The exit element e is bound to
		/// nothing and is left out.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildJoinedResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(CodeRuleSymbols.CreateReturnStatementsBlock2).apply(
						env.lookupVariable(CodeRuleSymbols.PowerSymbol).apply(
							env.lookupVariable(CodeRuleSymbols.Sch).crossCons(
								env.lookupVariable(CodeRuleSymbols.SeqSymbol).apply(
									env.lookupVariable(CodeRuleSymbols.Section1).crossAppend(
										env.lookupVariable(CodeRuleSymbols.Section2).crossAppend(
											env.lookupVariable(CodeRuleSymbols.ForceCreateReturnStatements).apply(
												env.lookupVariable(CodeRuleSymbols.Block).crossCons(
													Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),
														null,
														globals).crossCons(
												env.lookupVariable(CodeRuleSymbols.Section3).crossAppend(
													Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))),
													null,
													globals).crossCons(
								Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),
										null,
										globals).crossCons(
							env.lookupVariable(CodeRuleSymbols.TypeKeyword).crossCons(
								Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),
									null,
									globals);
		}

		/// <summary>
		/// Matching step of rule 1. Starting from an empty frame, the first argument goes through
		/// EvaluateHead. Label 2 hands each resulting frame to BindRemainingElement with the other
		/// arguments, so rule 1 also needs exactly two arguments. An empty list fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessFirstElement(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

			if(!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				return this.EvaluateHead(exp.car,cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, new object[]{exp.cdr, env, globals}));
			}else{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Uses the same exactly-one-remaining check as BindLastElement, but is reached through
		/// label 2 of rule 1. It extends a frame that already holds Statements and Body.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRemainingElement(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(CodeRuleSymbols.TypeKeyword,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
				return cframe;
			}else{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Chains two checks on the first argument. First, CheckFunctorExpression must accept it as
		/// a Seq compound and bind Statements. Then label 1 runs the type guard on the same
		/// expression and binds Body. The state keeps the unmodified exp, because
		/// CheckFunctorExpression only reassigns its own parameter copy.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable rest = null;
			rest = this.CheckFunctorExpression(exp,cframe, env, globals);
			return rest.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object[]{exp, env, globals}));
		}

		/// <summary>
		/// Last step of rule 1's first-argument chain, reached through label 0. Body is bound to
		/// the whole first argument, not to its Seq tail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindHeadExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(CodeRuleSymbols.Body,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp)));
			return cframe;
		}

		/// <summary>
		/// Runs MatchSchArgs with a TypeGuardMatcher on the whole expression, then
		/// SchMatcherInternalFunction under Sch. Several frames may come out, and label 1 continues
		/// with each one.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchArguments(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return new Zenletia.Kablok.Runtime.matcher.MatchSchArgs().apply(
						new Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList(new PatternClosureAtom.TypeGuardMatcher(env), null),
						exp, cframe, env, globals).flatmap(
							new Zenletia.Kablok.Runtime.matcher.SchMatcherInternalFunction(CodeRuleSymbols.Sch,
								new Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList(new PatternClosureAtom.TypeGuardMatcher(env), null),
								exp, env));
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckFunctorExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// wfeFunctorCheckExpression gives null unless it accepts exp as a compound headed by
			// SeqSymbol. On success, exp is cast to Compound and its cdr, the Seq's element list,
			// is passed on.
			if(((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression ((exp),CodeRuleSymbols.SeqSymbol)) != null))
			{
				return EvaluateCompoundTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe, env, globals);
			}else{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateCompoundTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return this.BindSegmentAtom(exp,exp,cframe, env, globals);
		}

		/// <summary>
		/// Binds Statements to a SegmentAtom that runs from exp to nil, so Statements covers every
		/// element of the Seq. The iseg parameter is not read. The result is the extended frame
		/// itself.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentAtom(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(CodeRuleSymbols.Statements,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
		}

		/// <summary>
		/// Body of rule 1; each step is forced with forceAllSolutions so its definition exists
		/// before the next lookup. NewVarName gets GetNewVarName's result for a one-element list
		/// holding ResultString. The current IsGeneratingInternalReturn value is saved in Temp and
		/// the flag is set to TRUE. ResBody gets AddResultVar(NewVarName TypeKeyword Body). The
		/// flag is then restored from Temp, and the result is
		/// SimplifyResultVarModifiedCode(NewVarName ResBody).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineAndForceVariables(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound resultArgs;
			// The argument list is built once and kept in the static CodeRuleAtoms.CompoundSlotA.
			// Later calls reuse the same Compound instead of building a new one.
			if(CodeRuleAtoms.CompoundSlotA != null)
			{
				resultArgs = CodeRuleAtoms.CompoundSlotA;
			}else{
				resultArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(CodeRuleAtoms.ResultString, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
				CodeRuleAtoms.CompoundSlotA = resultArgs;
			}
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(CodeRuleSymbols.NewVarName,
						env.lookupVariable(CodeRuleSymbols.GetNewVarName).apply(
							resultArgs,
								null,
								globals))).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(CodeRuleSymbols.Temp,
						env.lookupVariable(CodeRuleSymbols.IsGeneratingInternalReturn))).forceAllSolutions();
			// Setting TRUE after the save to Temp and before AddResultVar makes the flag TRUE
			// while AddResultVar runs. Done before the save, the earlier value would be lost.
			env.setVariable(CodeRuleSymbols.IsGeneratingInternalReturn,
						Zenletia.Kablok.Runtime.evaluator.Globals.TRUE).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(CodeRuleSymbols.ResBody,
						env.lookupVariable(CodeRuleSymbols.AddResultVar).apply(
							env.lookupVariable(CodeRuleSymbols.NewVarName).crossCons(
								env.lookupVariable(CodeRuleSymbols.TypeKeyword).crossCons(
									env.lookupVariable(CodeRuleSymbols.Body).crossCons(
										Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),
											null,
											globals))).forceAllSolutions();
			// Puts back the value saved in Temp, so the flag's setting from before this call is
			// kept for later code.
			env.setVariable(CodeRuleSymbols.IsGeneratingInternalReturn,
						env.lookupVariable(CodeRuleSymbols.Temp)).forceAllSolutions();
			// Reads NewVarName and ResBody back from env, so it depends on the forced
			// defineVariable steps above having run.
			return env.lookupVariable(CodeRuleSymbols.SimplifyResultVarModifiedCode).apply(
						env.lookupVariable(CodeRuleSymbols.NewVarName).crossCons(
							env.lookupVariable(CodeRuleSymbols.ResBody).crossCons(
								Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),
									null,
									globals);
		}

		/// <summary>
		/// Matching step of rule 0. It uses the same exactly-two-arguments check and the same Body
		/// and TypeKeyword bindings as BindTwoArguments.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTwoArgsFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

			if(exp.Length()==2)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(CodeRuleSymbols.Body,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(CodeRuleSymbols.TypeKeyword,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));

				return cframe;
			}else{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Body of rule 0. It returns the value bound to Body, which is the first argument; for (a
		/// b) the result is a.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable LookupFirstVariable(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(CodeRuleSymbols.Body);
		}

		/// <summary>
		/// Continuation dispatcher. GenericInternalFunction and GenericPromise objects made in this
		/// class call back here with their label, the state array captured when they were made, and
		/// the current stream element as arg. Labels 0, 1 and 2 serve rule 1's matching chain, and
		/// label 4 serves rule 2's. Labels 3 and 5 run the rule 1 and rule 2 bodies once per frame
		/// when exp is CallXOperator.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label,object[] state,Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			switch(label)
			{
				case (int)(5):
					// Each frame is adjoined to the closure's own env, not to one held in state.
					// The new environment goes into the static InternalFunction.addjoinresult
					// before the body runs, so each such call overwrites that shared field.
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin( (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
					result = BuildJoinedResult(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[(int)0]);
				break;

				case (int)(4):
					result = BindLastElement((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[(int)0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[(int)1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[(int)2]);
				break;

				case (int)(3):
					// Same adjoin-then-run pattern as label 5, here for rule 1's body.
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin( (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
					result = DefineAndForceVariables(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[(int)0]);
				break;

				case (int)(2):
					result = BindRemainingElement((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[(int)0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[(int)1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[(int)2]);
				break;

				case (int)(1):
					// The Seq check and the Statements binding are already in arg. The type guard
					// now extends that frame, and label 0 then binds Body in each resulting frame.
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable rest = MatchArguments((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[(int)0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[(int)1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[(int)2]);
					// state[0] is still the original first argument, so Body receives the full
					// expression.
					result = rest.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[]{state[(int)0], env, state[(int)2]}));
				break;

				case (int)(0):
					result = BindHeadExpression((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[(int)0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[(int)1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[(int)2]);
				break;
			}
			return result;
		}

		/// <summary>
		/// Selects which rule apply runs, 0 to 3. getcopy carries it over unchanged.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// Only env goes to the base ClosureAtom; cid picks the rule.
		/// </summary>
		public PatternClosureAtom(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals): base (env)
		{
			this.closureid = cid;
		}
		/// <summary>
		/// Runs the rule chosen by closureid on the argument list. After a successful match, only
		/// the first frame is used, taken through getHead. The exception is exp being
		/// CallXOperator: rules 1 and 2 then run their body for every frame through labels 3 and 5
		/// and return a stream of results. Rules 0 and 3 use only the first frame whatever exp is.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args,Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result =  null;
			// Holds the match result. The fallback after the switch tests it against
			// theEmptyStream, so each case stores its match step's result here.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable theEvaluabilityNotAsExpected =
			       null;
			switch(closureid)
			{
				case (int)(3):

				theEvaluabilityNotAsExpected = BindTwoArguments(args,env, globals);
				// Rule 3 continues only when BindTwoArguments gave a frame; getHead takes that
				// frame out for adjoin.
				if(!( theEvaluabilityNotAsExpected==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
				{
					result = ApplyBoundFunction(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)theEvaluabilityNotAsExpected.getHead()), globals);
				}
			break;

				case (int)(2):

				theEvaluabilityNotAsExpected = MatchFirstElement(args, env, globals);
				if(!( theEvaluabilityNotAsExpected==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
				{
					// exp is compared by reference with the CallXOperator symbol, and any other
					// exp takes the first-frame path.
					if(!( exp==CodeRuleSymbols.CallXOperator))
					{
						result = BuildJoinedResult(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)theEvaluabilityNotAsExpected.getHead()), globals);
					}else{
						// The frames themselves are flatmapped, so each solution of the pattern
						// match gives one BuildJoinedResult result, in stream order.
						result = theEvaluabilityNotAsExpected.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 5, new object[]{globals}));
					}
				}
			break;

				case (int)(1):

				theEvaluabilityNotAsExpected = ProcessFirstElement(args, env, globals);
				if(!( theEvaluabilityNotAsExpected==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
				{
					if(!( exp==CodeRuleSymbols.CallXOperator))
					{
						result = DefineAndForceVariables(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)theEvaluabilityNotAsExpected.getHead()), globals);
					}else{
						// Same per-frame path as rule 2, with label 3 running
						// DefineAndForceVariables for each frame.
						result = theEvaluabilityNotAsExpected.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, new object[]{globals}));
					}
				}
			break;

				case (int)(0):

				theEvaluabilityNotAsExpected = BindTwoArgsFrame(args, env, globals);
				if(!( theEvaluabilityNotAsExpected==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
				{
					// Rule 0 takes the first frame and simply reads Body back from it.
					result = LookupFirstVariable(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)theEvaluabilityNotAsExpected.getHead()), globals);
				}
			break;
				default:
				break;
			}

			// Fallback for a failed match, decided by exp. CallXOperator gets the empty stream, a
			// SymbolAtom is returned as it is, and anything else raises OutOfTheLanguageException
			// carrying exp. For rule 0 called with three arguments and a SymbolAtom exp s, the
			// result is s.
			if(theEvaluabilityNotAsExpected == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				if(exp==CodeRuleSymbols.CallXOperator)
				{
					result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}else{
					if(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
					{
						result = exp;
					}else{
						throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
					}
				}
			}

			return result;
		}
		/// <summary>
		/// Makes a closure for the same rule over another environment. The null globals matches the
		/// constructor, which does not read that argument.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new PatternClosureAtom(
			           this.closureid,
			           env, null);
		}

		/// <summary>
		/// Matcher for rule 2's Seq argument. It accepts an element list that splits into five
		/// parts: any prefix (Section1); a Block that is not an RCommentStatement; the run of
		/// RCommentStatement elements after it (Section2); an element headed by ExitFunction,
		/// ExitSub or ExitProperty with no other parts; and any suffix (Section3). A frame is kept
		/// only if Block is of type RBlockEndingWithFunctionReturn.
		/// </summary>
		[Serializable]
		public class PatternMatcher : Zenletia.Kablok.Runtime.matcher.SchMatcherFunc
		{
			private Zenletia.Kablok.Runtime.evaluator.environments.Environment env = null;
			public PatternMatcher(Zenletia.Kablok.Runtime.evaluator.environments.Environment e)
			{
				env = e;
			}

			/// <summary>
			/// Forwards to TestPatternMatch. Label 6 calls it with the environment already extended
			/// by a candidate frame.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchWithEnv(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				return this.TestPatternMatch(env, globals);
			}

			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				return this.ExtractCompoundTail(exp,cframe, env, globals);
			}

			/// <summary>
			/// Returns Globals.TRUE when the value bound to Block passes RequireTypeMatch, else
			/// Globals.FALSE. It returns one of those two values rather than the empty stream, so
			/// label 6 decides on TRUE or FALSE.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TestPatternMatch(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				// getHead takes the first value of the Block binding, which is the element
				// MatchSingleElement chose.
				Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(CodeRuleSymbols.Block).getHead();
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable resultingEvaluability = null;

				if(!((resultingEvaluability =this.RequireTypeMatch(exp, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals))==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
				{
					  return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;

				}
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}

			/// <summary>
			/// Type test through AMHelper.isType against RBlockEndingWithFunctionReturn. On success
			/// the frame passes through unchanged; here that is PairFrame.nil, which still counts
			/// as success.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RequireTypeMatch(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				if(!(Zenletia.Kablok.Runtime.matcher.AMHelper.isType(CodeRuleSymbols.RBlockEndingWithFunctionReturn, expr,env , globals)))
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				return cframe;
			}

			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExtractCompoundTail(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				// Only a compound accepted as headed by SeqSymbol is searched. Its cdr, the
				// element list, goes to the segment search, and anything else fails.
				if(((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression ((exp),CodeRuleSymbols.SeqSymbol)) != null))
				{
					return this.MatchSegmentBody(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe, env, globals);
				}else{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}

			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				// Starts with both the position and the segment start at the first element, so
				// Section1 begins empty.
				return this.MatchSegmentLoop(exp,exp,cframe, env, globals);
			}

			/// <summary>
			/// Tries each position in turn as the place of Block. Section1 is a SegmentAtom from
			/// iseg up to the current position, and setEnd widens it each time a position fails. A
			/// success at the third element therefore has Section1 covering the first two. On the
			/// first success, it returns those frames interleaved with a label 4 promise that
			/// resumes the search one position later, so later splits can still be produced.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentLoop(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				// lastframe is the frame from before Section1 is bound. Label 4 resumes from it,
				// so the resumed search's own Section1 binding does not stack on this one.
				Zenletia.Kablok.Runtime.evaluator.environments.Frame lastframe = cframe;
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable rest = null;
				Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom sgmatom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(CodeRuleSymbols.Section1,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)sgmatom)));
				while(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				{

					if(!((rest = this.MatchSingleElement(exp,cframe,env,globals))
										   == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
					{
						return rest.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(
						                       	this, 4, new object[]{exp, iseg, lastframe, env, globals}));
					}else{
						exp = exp.cdr;
						// sgmatom is already inside cframe, so widening it here also changes the
						// Section1 that later steps of this search see.
						sgmatom.setEnd(exp);
					}
				}
				// Reached only once exp is nil, where MatchSingleElement fails, so a list with no
				// workable split gives the empty stream.
				return this.MatchSingleElement(exp,cframe,env,globals);
			}

			/// <summary>
			/// Chooses the element at exp as Block. The test is inverted: RequireElementType
			/// succeeds for an RCommentStatement, and that case fails here, so Block cannot be a
			/// comment statement. After Block is bound, the rest of the list goes to
			/// MatchRestElements, with the segment start at the element right after Block.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleElement(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				if(!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
				{
					if(!(this.RequireElementType(exp.car, cframe, env, globals) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
					{
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(CodeRuleSymbols.Block,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
					exp = exp.cdr;
				}else{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				return this.MatchRestElements(exp,exp,cframe, env, globals);
			}

			/// <summary>
			/// Binds Section2 to the run of RCommentStatement elements right after Block and stops
			/// at the first other element, which must pass the exit-element test. Example: after
			/// Block, the list (c1 c2 e y), with c1 and c2 comments, gives Section2 (c1 c2) and
			/// tests e. If every remaining element is a comment, exp ends as nil and the match
			/// fails, since an exit element is required.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRestElements(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable rest = null;
				// Comment checks run against lastframe, the frame without Section2, while the
				// final step uses cframe, which holds Section2. Label 3 resumes from a check's
				// frame and binds a fresh Section2 that again starts at iseg.
				Zenletia.Kablok.Runtime.evaluator.environments.Frame lastframe = cframe;
				Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom sgmatom =
								new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(CodeRuleSymbols.Section2, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)sgmatom)));
				while(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				{
					if(!((rest = RequireListType(exp.car,lastframe,env,globals))
												==
											Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
					{
						exp = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp.cdr;
						// A single frame from the check is carried on in the loop. A stream of
						// several frames is continued per frame through label 3, from the next
						// element.
						if(rest.isSingletonStream())
						{
							lastframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)rest.getHead();
						}else{
							return
								rest.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(
								this, 3, new object[]{exp, iseg, env, globals}));
						}
					}else{
						return MatchElementsRecursive(exp,cframe, env, globals);
					}
					// Widens Section2 over the comment just consumed, so the frame already holding
					// sgmatom sees the longer run.
					sgmatom.setEnd(exp);
				}
				return MatchElementsRecursive(exp,cframe, env, globals);
			}

			/// <summary>
			/// The comment test used while collecting Section2. Unlike in MatchSingleElement,
			/// success here means the element joins the run.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RequireListType(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				if(!(Zenletia.Kablok.Runtime.matcher.AMHelper.isType(CodeRuleSymbols.RCommentStatement, exp,env , globals)))
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				return cframe;
			}

			/// <summary>
			/// The element at exp must pass the exit-element test, and label 2 then binds Section3
			/// to everything after it in each passing frame. For (e y), Section3 is (y); for (e),
			/// it is empty. The element e itself is bound to nothing.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchElementsRecursive(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				if(!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
				{
					return
						MatchFirstWithInterleave(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, new object[]{exp.cdr, env, globals}));
				}else{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}

			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				return this.BindSegmentFrame(exp,exp, cframe, env, globals);
			}

			/// <summary>
			/// Section3 is a SegmentAtom from exp to nil, that is, the whole remaining list; iseg
			/// is not read.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(CodeRuleSymbols.Section3, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
			}

			/// <summary>
			/// Offers three alternatives for one element: ExitFunction now, then, through label 1,
			/// ExitSub interleaved with ExitProperty through label 0. Each needs the element to be
			/// a compound with that head and nothing after it.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstWithInterleave(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				// lastframe is the unchanged input frame. It is handed to the promise so each
				// alternative starts from the same bindings.
				Zenletia.Kablok.Runtime.evaluator.environments.Frame lastframe = cframe;
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable rest = null;
				rest = this.MatchFunctorTail(exp,cframe, env, globals);
				return rest.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 1, new object[]{exp, lastframe, env, globals}));
			}

			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPrefix(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				return MatchFunctorHead(exp,cframe, env, globals);
			}

			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPrefixTail(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				return MatchFunctorSuffix(exp,cframe, env, globals);
			}

			/// <summary>
			/// Accepts ExitProperty only with no further parts: the functor check must pass and
			/// MatchEmptyTail needs a nil cdr, so (ExitProperty x) fails.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				if(((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression ((exp),CodeRuleSymbols.ExitProperty)) != null))
				{
					return MatchEmptyTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe, env, globals);
				}else{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}

			/// <summary>
			/// Passes the frame through only when nothing follows the functor.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEmptyTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				if((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
				{
					return cframe;
				}
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}

			/// <summary>
			/// Same two-part check as MatchFunctorHead, here for ExitSub.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorSuffix(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				if(((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression ((exp),CodeRuleSymbols.ExitSub)) != null))
				{
					return MatchEmptyCompound(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe, env, globals);
				}else{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}

			/// <summary>
			/// Same empty-tail rule, for the ExitSub alternative.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEmptyCompound(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				if((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
				{
					return cframe;
				}
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}

			/// <summary>
			/// Same check again, for ExitFunction, the alternative tried first.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorTail(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				if(((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression ((exp),CodeRuleSymbols.ExitFunction)) != null))
				{
					return MatchEmptyTerminal(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe, env, globals);
				}else{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}

			/// <summary>
			/// Same empty-tail rule, for the ExitFunction alternative.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEmptyTerminal(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				if((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
				{
					return cframe;
				}
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}

			/// <summary>
			/// Succeeds for RCommentStatement elements; MatchSingleElement treats that success as a
			/// reason to reject the candidate Block.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RequireElementType(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				if(!(Zenletia.Kablok.Runtime.matcher.AMHelper.isType(CodeRuleSymbols.RCommentStatement, exp,env , globals)))
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				return cframe;
			}

			/// <summary>
			/// Continuation dispatcher for the matcher's flatmap and promise labels. Labels 0 and 1
			/// run the ExitProperty and ExitSub alternatives, 2 binds Section3, 3 resumes comment
			/// collection, and 4 resumes the Block search one position later. Labels 6 and 5 apply
			/// the final Block type check.
			/// </summary>
			public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label,object[] state,Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
				switch(label)
				{
					case (int)(6):
						Zenletia.Kablok.Runtime.evaluator.streams.Flowable emptyStream = null;
						// Label 6 runs after a full structural match. arg is the candidate frame,
						// and the check reads Block from env adjoined with that frame.
						emptyStream = this.MatchWithEnv(((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[(int)0]).adjoin( (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg), (Zenletia.Kablok.Runtime.evaluator.Globals)state[(int)1]);
						if((emptyStream == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
						{
							result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
						}else{
							// A singleton result is read directly, and anything but FALSE keeps
							// the frame arg. A longer stream is filtered element by element
							// through label 5.
							if(emptyStream.isSingletonStream())
							{
								if(!((emptyStream == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)))
								{
									return arg;
								}
								result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
							}else{
								return
									emptyStream.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 5, new object[]{arg}));
							}
						}
					break;

					case (int)(5):
						// Label 5 keeps a non-FALSE element by returning the frame held in
						// state. A FALSE element gives the empty stream.
						if(!((arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)))
						{
							result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[(int)0];
						}else{
							return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
						}
					break;

					case (int)(4):
						// state[0] is the position that just succeeded, so its cdr makes the
						// resumed search start one element later, from the frame saved before
						// Section1 was bound.
						result = this.MatchSegmentLoop( ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[(int)0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[(int)1],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[(int)2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[(int)3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[(int)4]);
					break;

					case (int)(3):
						result = this.MatchRestElements((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[(int)0],(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[(int)1],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[(int)2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[(int)3]);
					break;

					case (int)(2):
						result = this.MatchSegmentTail((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[(int)0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[(int)1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[(int)2]);
					break;

					case (int)(1):
						// Tries ExitSub now and keeps ExitProperty, label 0, as a promise
						// interleaved after it, built from the same state.
						Zenletia.Kablok.Runtime.evaluator.streams.Flowable rest = MatchPrefixTail((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[(int)0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[(int)1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[(int)2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[(int)3]);
						result = rest.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 0, new object[]{state[(int)0], state[(int)1], state[(int)2], state[(int)3]}));
					break;

					case (int)(0):
						result = this.MatchPrefix((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[(int)0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[(int)1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[(int)2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[(int)3]);
					break;
				}
				return result;
			}
			/// <summary>
			/// The matcher library's entry point. The structural search runs first, and label 6
			/// then keeps only the frames whose Block passes the RBlockEndingWithFunctionReturn
			/// test.
			/// </summary>
			public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				return this.MatchExpression(exp,cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 6, new object[]{env, globals}));
			}
		}

		/// <summary>
		/// Matcher for rule 1's first argument. It returns the frame unchanged only when the whole
		/// expression is of type CurrentTranslatedFunctionRef, and it binds nothing itself.
		/// </summary>
		[Serializable]
		public class TypeGuardMatcher : Zenletia.Kablok.Runtime.matcher.SchMatcherFunc
		{
			private Zenletia.Kablok.Runtime.evaluator.environments.Environment env = null;
			public TypeGuardMatcher(Zenletia.Kablok.Runtime.evaluator.environments.Environment e)
			{
				env = e;
			}
			public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				if(!(Zenletia.Kablok.Runtime.matcher.AMHelper.isType(CodeRuleSymbols.CurrentTranslatedFunctionRef, exp,env , globals)))
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				return cframe;
			}
		}
	}
}
