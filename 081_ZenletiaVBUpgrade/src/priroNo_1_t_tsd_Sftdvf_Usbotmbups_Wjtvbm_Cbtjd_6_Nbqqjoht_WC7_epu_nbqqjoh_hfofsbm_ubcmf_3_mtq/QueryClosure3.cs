/*
 * Rewrites argument patterns into generated statement trees, and closureid picks which of four
 * rules apply runs. Each rule first binds the call's single argument into a fresh frame. It then
 * takes that argument apart with functor checks into ObjectVariable, PropertyVariable and a
 * trailing term. On a match it adjoins the frame to the closure environment and builds its output
 * by applying functions looked up there. Nested matching steps are chained through flatmap with
 * GenericInternalFunction continuations, which come back into call with a numeric label and a
 * captured state array.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_3_mtq
{
	/// <summary>
	/// Closure whose behaviour is chosen entirely by closureid; the environment handed to the base
	/// constructor is the one every rule adjoins its match frames to.
	/// </summary>
	[System.Serializable]
	public class QueryClosure3
		: ClosureAtom
	{
		/// <summary>
		/// Selects the rule in apply: 3 runs ExecuteQuery, 2 ExecuteAlternateQuery, 1
		/// ExecuteGoalQuery, and 0 runs the BindQueryTerms path.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// The globals argument is not stored; each call to apply or call receives its own globals.
		/// </summary>
		public QueryClosure3(int cid, Environment env, Globals globals)
			: base(env)
		{
			this.closureid = cid;
		}

		/// <summary>
		/// Dispatches on closureid and returns the rule's result. If the argument list does not
		/// bind, it falls through to the shared fallback at the end of the loop body.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable retval = null;
			Flowable joinframestream = null;
		
			// The do/while(false) acts as a switch, so each break jumps to the return with retval
			// set.
			do // switch on closureid
			{

				// When the argument list is not exactly one element, joinframestream is the empty
				// stream, so the later id tests are skipped and control reaches the fallback
				// block.
				if (this.closureid == 3)
				{
					joinframestream = BindSingleArg(args, env, globals);
					// Only the head frame is used, because BindSingleArg returns a single frame
					// rather than a stream of several.
					if (!(joinframestream == KStream.theEmptyStream))
					{
						{
							retval = Execute(env.adjoin((Frame) joinframestream.getHead()), globals);
							break;
						}
					}
				}


				if (this.closureid == 2)
				{
					joinframestream = BindSingleTerm(args, env, globals);
					if (!(joinframestream == KStream.theEmptyStream))
					{
						{
							retval = ExecuteAlternate(env.adjoin((Frame) joinframestream.getHead()), globals);
							break;
						}
					}
				}


				if (this.closureid == 1)
				{
					joinframestream = BindSingleGoal(args, env, globals);
					if (!(joinframestream == KStream.theEmptyStream))
					{
						{
							retval = ExecuteGoal(env.adjoin((Frame) joinframestream.getHead()), globals);
							break;
						}
					}
				}


				// Rule 0 can produce several frames, because label 1 filters or expands each
				// matched frame.
				if (this.closureid == 0)
				{
					joinframestream = BindQueryTerms(args, env, globals);
					if (!(joinframestream == KStream.theEmptyStream))
					{
						// A normal call resumes with the first surviving frame only; the
						// AllSolutionsMarker expression asks for every frame instead.
						if (!(exp == SymbolRegistry.AllSolutionsMarker))
						{
							retval = ResumeWithFrame(env.adjoin((Frame) joinframestream.getHead()), globals);
							break;
						}
						else
						{
							// Label 2 in call adjoins each frame to this closure's environment and
							// runs ResumeWithFrame on it, so the result is one translation per
							// frame.
							retval = joinframestream.flatmap(new GenericInternalFunction((DelayedCallInterface) this, 2, new object[] { globals }));
							break;
						}
					}
				}


				// Fallback for an unbound argument: a symbol expression is returned as it is, any
				// other expression raises OutOfTheLanguageException, and an all-solutions request
				// gets the empty stream.
				if (joinframestream == KStream.theEmptyStream)
				{
					if (!(exp == SymbolRegistry.AllSolutionsMarker))
					{
						if (exp is SymbolAtom)
						{
							retval = exp;
							break;
						}
						else
						{
							// Non-symbol expressions that no rule accepts are rejected here rather
							// than passed through.
							throw new OutOfTheLanguageException(exp);
						}
					}
					else
					{
						// An all-solutions request with no frames yields zero solutions rather
						// than an error.
						retval = KStream.theEmptyStream;
						break;
					}
				}
			}
			while(false);
			return retval;
		}

		/// <summary>
		/// Keeps closureid so the copy runs the same rule over the new environment; passing null
		/// for globals is harmless because the constructor ignores it.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new QueryClosure3(this.closureid, env, null);
		}

		/// <summary>
		/// Continuation dispatcher for GenericInternalFunction. The label picks the step and state
		/// carries the values captured when the continuation was built. Labels 3 to 7 receive the
		/// current frame as arg, while labels 8 and 9 receive a condition value.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable retval = null;
			Flowable joinframestream = null;
		
			switch(label)
			{
				case 9:
					retval = ApplyNotTest(arg, (Environment) state[0], (Globals) state[1]) ;
					break;
				case 8:
					retval = SimplifyNotConstant(arg, (Environment) state[0], (Globals) state[1]) ;
					break;
				case 7:
					retval = AddResultBinding((Sexp) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]) ;
					break;
				case 6:
					retval = BindRemainingArg((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]) ;
					break;
				case 5:
					retval = AddResultBindingFrame((Sexp) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]) ;
					break;
				case 4:
					retval = BindAlternateTerm((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]) ;
					break;
				case 3:
					retval = BindGoalTerm((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]) ;
					break;
				case 2:
					// Label 2 uses the closure's own env field, not a captured one. It also stores
					// the adjoined environment in the static InternalFunction.addjoinresult before
					// translating.
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					retval = ResumeWithFrame(InternalFunction.addjoinresult, (Globals) state[0]) ;
					break;
				case 1:
					// Label 1 filters frames by CheckNotUnifiable. A singleton result keeps the
					// frame only when it is not FALSE, and a longer stream is flatmapped through
					// label 0 per element.
					joinframestream = CheckNotUnifiable(((Environment) state[0]).adjoin((Frame) arg), (Globals) state[1]);
					if (!(joinframestream == KStream.theEmptyStream))
					{			
						// Example: CheckNotUnifiable returning TRUE gives back arg, the frame
						// itself; returning FALSE drops the frame by yielding the empty stream.
						if (joinframestream.isSingletonStream() == true)
						{
							if (!(joinframestream == Globals.FALSE))
							{
								retval = arg ;
							}else
							{
								retval = KStream.theEmptyStream;
							}
						}else
						{
							{
								retval = joinframestream.flatmap(new GenericInternalFunction((DelayedCallInterface) this, 0, new object[] { arg }));
								break;
							}	
						}
					}else
					{
						retval = KStream.theEmptyStream;
					}
					break;	
				// Label 0 keeps the captured frame in state[0] for every non-FALSE element and
				// maps FALSE to the empty stream.
				case 0:
					if (!(arg == Globals.FALSE))
						retval = (Flowable) state[0];
					else
					{
						return KStream.theEmptyStream;
					}
					break;
			}
			return retval;
		}

		/// <summary>
		/// Second half of a truthiness test, applied to the result of comparing
		/// EvaluatedValueVariable with TRUE. A non-FALSE result passes through unchanged. A FALSE
		/// result is replaced by a numeric test on EvaluatedValueVariable.
		/// </summary>
		public Flowable ApplyNotTest(Sexp arg, Environment env, Globals globals){
			Sexp e1;
			// A condition that is still symbolic cannot be decided here, so it raises an error
			// instead of guessing.
			if (arg.symbolicP() == true) {
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			if (((e1) = arg) == Globals.FALSE) {
				Flowable notresult;
				// A non-number stays FALSE. A number that equals ZeroValue is FALSE, and any other
				// number is TRUE. Example: a numeric value different from ZeroValue turns a FALSE
				// comparison into TRUE.
				if (env.lookupVariable(SymbolRegistry.IsNumberFunction).apply((Compound) env.lookupVariable(SymbolRegistry.EvaluatedValueVariable).crossCons((Flowable) Compound.nil), null, globals).getHead() != Globals.FALSE) {
					if (env.lookupVariable(SymbolRegistry.EqualsFunction).apply((Compound) env.lookupVariable(SymbolRegistry.EvaluatedValueVariable).crossCons((Flowable) ((Sexp) VbPropertyNames.ZeroValue).crossCons((Flowable) Compound.nil)), null, globals).getHead() != Globals.FALSE) {
						notresult = Globals.FALSE;
					} else {
						notresult = Globals.TRUE;
					}
				} else {
					notresult = Globals.FALSE;
				}
				// Label 8 (SimplifyNotConstant) applies the same symbolic check again to the
				// numeric result.
				return notresult.flatmap((InternalFunction) new GenericInternalFunction((DelayedCallInterface) this, 8, new object[] { env, globals }));
			} else {
				return e1;
			}
		}

		/// <summary>
		/// Accepts a constant condition value and returns it, with FALSE returned as Globals.FALSE
		/// itself. Symbolic values raise the same error as ApplyNotTest.
		/// </summary>
		public Flowable SimplifyNotConstant(Sexp arg, Environment env, Globals globals){
			Sexp e1;
			if (arg.symbolicP() == true) {
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			if (((e1) = arg) == Globals.FALSE) {
			return Globals.FALSE;
			} else {
				return e1;
			}
		}

		/// <summary>
		/// Label 7 continuation: adds ResultVariable, bound to the whole matched expression, to the
		/// frame from the list-form match.
		/// </summary>
		public Flowable AddResultBinding(Sexp exp, Frame cframe, Environment env, Globals globals){
			cframe = cframe.addBinding(new Binding((SymbolAtom) SymbolRegistry.ResultVariable, (Flowable) exp));
			return cframe ;
		}

		/// <summary>
		/// Builds the final if statement once DefineRuleVariables has defined
		/// ConstantValueVariable, ConditionVariable, AssignmentStatementVariable, ContainerVariable
		/// and TranslatedValueVariable. Calling it before those definitions leaves the lookups
		/// without bindings.
		/// </summary>
		public Flowable ProcessRuleBody(Environment env, Globals globals){
			Sexp test = env.lookupVariable(SymbolRegistry.ConstantValueVariable).getHead();
			Flowable joinframestream;
			// FilterFalseFrames succeeds only when the constant equals FALSE. In that case the
			// output is a two-part if of ConditionVariable guarding AssignmentStatementVariable.
			if ((joinframestream = FilterFalseFrames(test, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
				env = env.adjoin((Frame) joinframestream.getHead());
				return env.lookupVariable(SymbolRegistry.IfStatementFunction).apply((Compound) env.lookupVariable(SymbolRegistry.ConditionVariable).crossCons((Flowable) env.lookupVariable(SymbolRegistry.AssignmentStatementVariable).crossCons((Flowable) Compound.nil)), null, globals);
			}
			else {
				// For any other constant the empty PairFrame is adjoined, which adds no bindings,
				// and the result is a three-part if statement.
				joinframestream = PairFrame.nil;
				env = env.adjoin((Frame) joinframestream.getHead());
				// Then-branch: assigns TranslatedValueVariable to the CancelButtonMemberName
				// member of ContainerVariable.
				Flowable containeraccess = env.lookupVariable(SymbolRegistry.MemberAccessFunction).apply((Compound) env.lookupVariable(SymbolRegistry.ContainerVariable).crossCons((Flowable) env.lookupVariable(SymbolRegistry.IdentifierFunction).apply(CachedCompound(ref VbPropertyNames.ReservedCompound98, (Sexp) VbPropertyNames.CancelButtonMemberName), null, globals).crossCons((Flowable) Compound.nil)), null, globals);
				Flowable assignment = env.lookupVariable(SymbolRegistry.AssignmentFunction).apply((Compound) containeraccess.crossCons((Flowable) env.lookupVariable(SymbolRegistry.TranslatedValueVariable).crossCons((Flowable) Compound.nil)), null, globals);
				Flowable statement = env.lookupVariable(SymbolRegistry.StatementFunction).apply((Compound) assignment.crossCons((Flowable) Compound.nil), null, globals);
				// Else-branch: the same guarded assignment that the FALSE-constant case returns.
				Flowable guarded = env.lookupVariable(SymbolRegistry.GuardedStatementFunction).apply((Compound) env.lookupVariable(SymbolRegistry.ConditionVariable).crossCons((Flowable) env.lookupVariable(SymbolRegistry.AssignmentStatementVariable).crossCons((Flowable) Compound.nil)), null, globals);
				// Example: with a non-FALSE constant C the output is an if on C whose then-part is
				// the direct assignment and whose else-part is the guarded statement.
				return env.lookupVariable(SymbolRegistry.IfStatementFunction).apply((Compound) env.lookupVariable(SymbolRegistry.ConstantValueVariable).crossCons((Flowable) statement.crossCons((Flowable) guarded.crossCons((Flowable) Compound.nil))), null, globals);
			}
		}

		/// <summary>
		/// Acts as a filter: the frame passes when expr equals FALSE, judged by equalp, and every
		/// other value gives the empty stream.
		/// </summary>
		public Flowable FilterFalseFrames(Sexp expr, Frame cframe, Environment env, Globals globals){
			if (!expr.equalp((Sexp) Globals.FALSE)) {
				return KStream.theEmptyStream ;
			}
			else {
				return cframe ;
			}
		}

		/// <summary>
		/// Defines, in order, TranslatedValueVariable, ContainerVariable, ConstantValueVariable,
		/// ConditionVariable and AssignmentStatementVariable. Later definitions read earlier ones,
		/// so the order must stay. Each definition is forced with forceAllSolutions.
		/// </summary>
		public Flowable DefineRuleVariables(Environment env, Globals globals){
			((Sexp) env.defineVariable(SymbolRegistry.TranslatedValueVariable, env.lookupVariable(SymbolRegistry.TranslateExpressionFunction).apply((Compound) env.lookupVariable(SymbolRegistry.ObjectVariable).crossCons((Flowable) Compound.nil), null, globals))).forceAllSolutions();
			((Sexp) env.defineVariable(SymbolRegistry.ContainerVariable, env.lookupVariable(SymbolRegistry.ContainerFunction).apply((Compound) env.lookupVariable(SymbolRegistry.ObjectVariable).crossCons((Flowable) Compound.nil), null, globals))).forceAllSolutions();
			((Sexp) env.defineVariable(SymbolRegistry.ConstantValueVariable, env.lookupVariable(SymbolRegistry.ConstantLookupFunction).apply((Compound) env.lookupVariable(SymbolRegistry.ContextFunction).apply((Compound) Compound.nil, null, globals).crossCons((Flowable) env.lookupVariable(SymbolRegistry.ValueExpressionVariable).crossCons((Flowable) Compound.nil)), null, globals))).forceAllSolutions();
			// The condition compares the translated value's EqualsOperatorName member against the
			// container's CancelButtonMemberName member through BinaryOperationFunction.
			Flowable valueaccess = env.lookupVariable(SymbolRegistry.MemberAccessFunction).apply((Compound) env.lookupVariable(SymbolRegistry.TranslatedValueVariable).crossCons((Flowable) env.lookupVariable(SymbolRegistry.IdentifierFunction).apply(CachedCompound(ref VbPropertyNames.ReservedCompound99, (Sexp) VbPropertyNames.EqualsOperatorName), null, globals).crossCons((Flowable) Compound.nil)), null, globals);
			Flowable containeraccess = env.lookupVariable(SymbolRegistry.MemberAccessFunction).apply((Compound) env.lookupVariable(SymbolRegistry.ContainerVariable).crossCons((Flowable) env.lookupVariable(SymbolRegistry.IdentifierFunction).apply(CachedCompound(ref VbPropertyNames.ReservedCompound98, (Sexp) VbPropertyNames.CancelButtonMemberName), null, globals).crossCons((Flowable) Compound.nil)), null, globals);
			((Sexp) env.defineVariable(SymbolRegistry.ConditionVariable, env.lookupVariable(SymbolRegistry.BinaryOperationFunction).apply((Compound) valueaccess.crossCons((Flowable) containeraccess.crossCons((Flowable) Compound.nil)), null, globals))).forceAllSolutions();
			// The assignment target is the same CancelButtonMemberName member; its value is the
			// result of CurrentControlFunction.
			Flowable targetaccess = env.lookupVariable(SymbolRegistry.MemberAccessFunction).apply((Compound) env.lookupVariable(SymbolRegistry.ContainerVariable).crossCons((Flowable) env.lookupVariable(SymbolRegistry.IdentifierFunction).apply(CachedCompound(ref VbPropertyNames.ReservedCompound98, (Sexp) VbPropertyNames.CancelButtonMemberName), null, globals).crossCons((Flowable) Compound.nil)), null, globals);
			Flowable assignment = env.lookupVariable(SymbolRegistry.AssignmentFunction).apply((Compound) targetaccess.crossCons((Flowable) env.lookupVariable(SymbolRegistry.CurrentControlFunction).apply((Compound) Compound.nil, null, globals).crossCons((Flowable) Compound.nil)), null, globals);
			((Sexp) env.defineVariable(SymbolRegistry.AssignmentStatementVariable, env.lookupVariable(SymbolRegistry.StatementFunction).apply((Compound) assignment.crossCons((Flowable) Compound.nil), null, globals))).forceAllSolutions();
			// The warning call is forced only for its effect; its result is discarded.
			env.lookupVariable(SymbolRegistry.WarningFunction).apply(CachedCompound(ref VbPropertyNames.ReservedCompound97, (Sexp) VbPropertyNames.CancelMemberName), null, globals).forceAllSolutions();
			// Everything the if-building step reads has now been defined in env.
			return ProcessRuleBody(env, globals);
		}

		/// <summary>
		/// Rule 3 entry. Exactly one argument binds ArgumentVariable; an empty list or more than
		/// one element yields the empty stream. Example: (x) gives a frame with ArgumentVariable =
		/// x, while (x y) gives the empty stream.
		/// </summary>
		public Flowable BindSingleArg(Compound exp, Environment env, Globals globals){
			Frame cframe = PairFrame.nil;
			if (!(exp == Compound.nil || exp.cdr != Compound.nil)) {
				cframe = cframe.addBinding(new Binding((SymbolAtom) SymbolRegistry.ArgumentVariable, (Flowable) exp.car)) ;
				return cframe ;
			} else {
				return KStream.theEmptyStream ;
			}
		}

		/// <summary>
		/// Thin entry point for rule 3; all the work is in ExecuteQuery.
		/// </summary>
		public Flowable Execute(Environment env, Globals globals)
		{
			return this.ExecuteQuery(env, globals);
		}

		/// <summary>
		/// Tries two argument shapes in turn. A two-argument PairFunctor form goes through
		/// ExpandFirstFrame, and a ListFunctor form headed by such a pair goes through
		/// ExpandFrames. Anything else yields Compound.nil.
		/// </summary>
		public Flowable ExecuteQuery(Environment env, Globals globals){
			Sexp test = env.lookupVariable(SymbolRegistry.ArgumentVariable).getHead();
			Frame cframe = PairFrame.nil;
			Flowable joinframestream;
			// Both shapes bind ObjectVariable and PropertyVariable, and both also bind
			// ResultVariable to the whole argument.
			if ((joinframestream = ExpandFirstFrame(test, cframe, env, globals)) != KStream.theEmptyStream) {
				env = env.adjoin((Frame) joinframestream.getHead());
				// ReadAccessFlag and WriteAccessFlag are read from the environment; this class
				// never binds them. When reading, the result is a CancelMemberName member call on
				// ResultVariable.
				if (Globals.FALSE != env.lookupVariable(SymbolRegistry.ReadAccessFlag).getHead()){
					return env.lookupVariable(SymbolRegistry.MemberCallFunction).apply(CachedCompound(ref VbPropertyNames.ReservedCompound97, (Sexp) VbPropertyNames.CancelMemberName), null, globals).apply((Compound) env.lookupVariable(SymbolRegistry.ResultVariable).crossCons((Flowable) Compound.nil), null, globals) ;
				}
				else {
					// Otherwise builds the comparison that DefineRuleVariables also builds, here
					// from ObjectVariable directly rather than from defined variables.
					Flowable valueaccess = env.lookupVariable(SymbolRegistry.MemberAccessFunction).apply((Compound) env.lookupVariable(SymbolRegistry.TranslateExpressionFunction).apply((Compound) env.lookupVariable(SymbolRegistry.ObjectVariable).crossCons((Flowable) Compound.nil), null, globals).crossCons((Flowable) env.lookupVariable(SymbolRegistry.IdentifierFunction).apply(CachedCompound(ref VbPropertyNames.ReservedCompound99, (Sexp) VbPropertyNames.EqualsOperatorName), null, globals).crossCons((Flowable) Compound.nil)), null, globals);
					Flowable containeraccess = env.lookupVariable(SymbolRegistry.MemberAccessFunction).apply((Compound) env.lookupVariable(SymbolRegistry.ContainerFunction).apply((Compound) env.lookupVariable(SymbolRegistry.ObjectVariable).crossCons((Flowable) Compound.nil), null, globals).crossCons((Flowable) env.lookupVariable(SymbolRegistry.IdentifierFunction).apply(CachedCompound(ref VbPropertyNames.ReservedCompound98, (Sexp) VbPropertyNames.CancelButtonMemberName), null, globals).crossCons((Flowable) Compound.nil)), null, globals);
					return env.lookupVariable(SymbolRegistry.BinaryOperationFunction).apply((Compound) valueaccess.crossCons((Flowable) containeraccess.crossCons((Flowable) Compound.nil)), null, globals) ;
				}
			}
			else if ((joinframestream = ExpandFrames(test, cframe, env, globals)) != KStream.theEmptyStream) {
				env = env.adjoin((Frame) joinframestream.getHead());
				return ContinueQuery(env, globals);
			}
			else {
				// Neither shape matched, so rule 3 produces Compound.nil rather than the apply
				// fallback.
				return Compound.nil ;
			}
		}

		/// <summary>
		/// Evaluates ValueExpressionVariable into EvaluatedValueVariable first, because every later
		/// branch tests that value.
		/// </summary>
		public Flowable ContinueQuery(Environment env, Globals globals){
			((Sexp) env.defineVariable(SymbolRegistry.EvaluatedValueVariable, env.lookupVariable(SymbolRegistry.EvaluateFunction).apply((Compound) env.lookupVariable(SymbolRegistry.ValueExpressionVariable).crossCons((Flowable) Compound.nil), null, globals))).forceAllSolutions();
			// With write access, a value equal to TRUE gives an assignment into the current form,
			// or an empty statement when read access is also set; any other value gives an empty
			// statement.
			if (Globals.FALSE != env.lookupVariable(SymbolRegistry.WriteAccessFlag).getHead()){
				if (Globals.FALSE != env.lookupVariable(SymbolRegistry.EqualsFunction).apply((Compound) env.lookupVariable(SymbolRegistry.EvaluatedValueVariable).crossCons((Flowable) ((Sexp) Globals.TRUE).crossCons((Flowable) Compound.nil)), null, globals).getHead()){
					if (Globals.FALSE != env.lookupVariable(SymbolRegistry.ReadAccessFlag).getHead()){
						return env.lookupVariable(SymbolRegistry.EmptyStatementFunction).apply((Compound) Compound.nil, null, globals) ;
					}
					else {
						// Target is the CancelButtonMemberName member of CurrentFormFunction's
						// result, and the assigned value is the translated object.
						Flowable formaccess = env.lookupVariable(SymbolRegistry.MemberAccessFunction).apply((Compound) env.lookupVariable(SymbolRegistry.CurrentFormFunction).apply((Compound) Compound.nil, null, globals).crossCons((Flowable) env.lookupVariable(SymbolRegistry.IdentifierFunction).apply(CachedCompound(ref VbPropertyNames.ReservedCompound98, (Sexp) VbPropertyNames.CancelButtonMemberName), null, globals).crossCons((Flowable) Compound.nil)), null, globals);
						return env.lookupVariable(SymbolRegistry.AssignmentFunction).apply((Compound) formaccess.crossCons((Flowable) env.lookupVariable(SymbolRegistry.TranslateExpressionFunction).apply((Compound) env.lookupVariable(SymbolRegistry.ObjectVariable).crossCons((Flowable) Compound.nil), null, globals).crossCons((Flowable) Compound.nil)), null, globals) ;
					}
				}
				else {
					return env.lookupVariable(SymbolRegistry.EmptyStatementFunction).apply((Compound) Compound.nil, null, globals) ;
				}
			}
			else {
				// Without write access, read access gives the same CancelMemberName member call as
				// ExecuteQuery.
				if (Globals.FALSE != env.lookupVariable(SymbolRegistry.ReadAccessFlag).getHead()){
					return env.lookupVariable(SymbolRegistry.MemberCallFunction).apply(CachedCompound(ref VbPropertyNames.ReservedCompound97, (Sexp) VbPropertyNames.CancelMemberName), null, globals).apply((Compound) env.lookupVariable(SymbolRegistry.ResultVariable).crossCons((Flowable) Compound.nil), null, globals) ;
				}
				else {
					Flowable istrue = env.lookupVariable(SymbolRegistry.EqualsFunction).apply((Compound) env.lookupVariable(SymbolRegistry.EvaluatedValueVariable).crossCons((Flowable) ((Sexp) Globals.TRUE).crossCons((Flowable) Compound.nil)), null, globals);
					// Label 9 widens the TRUE test. A value equal to TRUE passes, and if the
					// comparison yields FALSE, a number other than ZeroValue still passes.
					if (Globals.FALSE != istrue.flatmap((InternalFunction) new GenericInternalFunction((DelayedCallInterface) this, 9, new object[] { env, globals })).getHead()){
						// A true value assigns the translated object to the container's
						// CancelButtonMemberName member.
						Flowable containeraccess = env.lookupVariable(SymbolRegistry.MemberAccessFunction).apply((Compound) env.lookupVariable(SymbolRegistry.ContainerFunction).apply((Compound) env.lookupVariable(SymbolRegistry.ObjectVariable).crossCons((Flowable) Compound.nil), null, globals).crossCons((Flowable) env.lookupVariable(SymbolRegistry.IdentifierFunction).apply(CachedCompound(ref VbPropertyNames.ReservedCompound98, (Sexp) VbPropertyNames.CancelButtonMemberName), null, globals).crossCons((Flowable) Compound.nil)), null, globals);
						return env.lookupVariable(SymbolRegistry.AssignmentFunction).apply((Compound) containeraccess.crossCons((Flowable) env.lookupVariable(SymbolRegistry.TranslateExpressionFunction).apply((Compound) env.lookupVariable(SymbolRegistry.ObjectVariable).crossCons((Flowable) Compound.nil), null, globals).crossCons((Flowable) Compound.nil)), null, globals) ;
					}
					else {
						// An undecided or false value falls back to the full rule that defines
						// variables and builds an if statement.
						return DefineRuleVariables(env, globals);
					}
				}
			}
		}

		/// <summary>
		/// List-form match for rule 3. Label 7 adds ResultVariable bound to exp to each frame
		/// MatchFunctorHead yields.
		/// </summary>
		public Flowable ExpandFrames(Sexp exp, Frame cframe, Environment env, Globals globals){
			return MatchFunctorHead(exp, cframe, env, globals).flatmap((InternalFunction) new GenericInternalFunction((DelayedCallInterface) this, 7, new object[] { exp, env, globals }));
		}

		/// <summary>
		/// Requires the ListFunctor and passes only its arguments, the cdr, on for matching.
		/// </summary>
		public Flowable MatchFunctorHead(Sexp exp, Frame cframe, Environment env, Globals globals){
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) SymbolRegistry.ListFunctor)) != null)
			{
				return ExpandCompoundArgs(((Compound) exp).cdr, cframe, env, globals);
			}
			else {
				return KStream.theEmptyStream ;
			}
		}

		/// <summary>
		/// The first list element must be a pair form; label 6 then requires exactly one further
		/// element. An empty argument list yields the empty stream.
		/// </summary>
		public Flowable ExpandCompoundArgs(Compound exp, Frame cframe, Environment env, Globals globals){
			Flowable retval;
			if (exp != Compound.nil)
			{
				return MatchFunctorAlt(exp.car, cframe, env, globals).flatmap((InternalFunction) new GenericInternalFunction((DelayedCallInterface) this, 6, new object[] { exp.cdr, env, globals }));
			}
			else {
				retval = KStream.theEmptyStream ;
			}
			return retval;
		}

		/// <summary>
		/// Binds ValueExpressionVariable from a one-element remainder. Example: (Pair o p) v leaves
		/// the remainder (v), which binds v.
		/// </summary>
		public Flowable BindRemainingArg(Compound exp, Frame cframe, Environment env, Globals globals){
			Flowable retval;
			if (!(exp == Compound.nil || exp.cdr != Compound.nil)) {
				cframe = cframe.addBinding(new Binding((SymbolAtom) SymbolRegistry.ValueExpressionVariable, (Flowable) exp.car)) ;
				return cframe ;
			} else {
				retval = KStream.theEmptyStream ;
			}
			return retval;
		}

		/// <summary>
		/// The first element must use PairFunctor; its two arguments are then bound by
		/// BindTwoArguments.
		/// </summary>
		public Flowable MatchFunctorAlt(Sexp exp,Frame cframe, Environment env, Globals globals){
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) SymbolRegistry.PairFunctor)) != null)
			{
				return BindTwoArguments(((Compound) exp).cdr, cframe, env, globals);
			}
			else {
				return KStream.theEmptyStream ;
			}
		}

		/// <summary>
		/// Exactly two arguments are required: the first binds ObjectVariable and the second
		/// PropertyVariable. Any other count yields the empty stream.
		/// </summary>
		public Flowable BindTwoArguments(Compound exp, Frame cframe, Environment env, Globals globals){ 
			if ( exp.Length() == 2 ) {
				cframe = cframe.addBinding(new Binding((SymbolAtom) SymbolRegistry.ObjectVariable, (Flowable) exp.car)) ;
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding((SymbolAtom) SymbolRegistry.PropertyVariable, (Flowable) exp.car)) ;
				exp = exp.cdr;
				return cframe ;
			} else {
				return KStream.theEmptyStream ;
			}
		}


		/// <summary>
		/// Pair-form match for rule 3. Label 5 adds ResultVariable bound to exp to each frame
		/// MatchQueryFunctor yields.
		/// </summary>
		public Flowable ExpandFirstFrame(Sexp exp, Frame cframe, Environment env, Globals globals){
			return MatchQueryFunctor(exp, cframe, env, globals).flatmap((InternalFunction) new GenericInternalFunction((DelayedCallInterface) this, 5, new object[] { exp, env, globals }));
		}

		/// <summary>
		/// Label 5 continuation; it binds the same ResultVariable as AddResultBinding.
		/// </summary>
		public Flowable AddResultBindingFrame(Sexp exp,Frame cframe, Environment env, Globals globals){
			cframe = cframe.addBinding(new Binding((SymbolAtom) SymbolRegistry.ResultVariable, (Flowable) exp));
			return cframe ;
		}

		/// <summary>
		/// Requires PairFunctor at the top level of the argument, unlike the list form.
		/// </summary>
		public Flowable MatchQueryFunctor(Sexp exp, Frame cframe, Environment env, Globals globals){
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) SymbolRegistry.PairFunctor)) != null) {
				return BindTwoPatternArgs(((Compound) exp).cdr, cframe, env, globals) ;
			} else {
				return KStream.theEmptyStream ;
			}
		}

		/// <summary>
		/// Same two-argument rule as BindTwoArguments, binding ObjectVariable and PropertyVariable.
		/// </summary>
		public Flowable BindTwoPatternArgs(Compound exp, Frame cframe, Environment env, Globals globals){ 
			if ( exp.Length() == 2 ) {
				cframe = cframe.addBinding(new Binding((SymbolAtom) SymbolRegistry.ObjectVariable, (Flowable) exp.car)) ;
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding((SymbolAtom) SymbolRegistry.PropertyVariable, (Flowable) exp.car)) ;
				exp = exp.cdr;
				return cframe ;
			} else {
				return KStream.theEmptyStream ;
			}
		}

		/// <summary>
		/// Rule 2 entry, with the same exactly-one-argument rule as BindSingleArg.
		/// </summary>
		public Flowable BindSingleTerm(Compound exp, Environment env, Globals globals){
			Frame cframe = PairFrame.nil;
			if (!(exp == Compound.nil || exp.cdr != Compound.nil)) {
				cframe = cframe.addBinding(new Binding((SymbolAtom) SymbolRegistry.ArgumentVariable, (Flowable) exp.car)) ;
				return cframe ;
			} else {
				return KStream.theEmptyStream ;
			}
		}

		/// <summary>
		/// Thin entry point for rule 2; all the work is in ExecuteAlternateQuery.
		/// </summary>
		public Flowable ExecuteAlternate(Environment env, Globals globals)
		{
			return this.ExecuteAlternateQuery(env, globals);
		}

		/// <summary>
		/// Accepts only the list form, a pair followed by one value; no ResultVariable is bound. A
		/// failed match or a missing write flag yields Compound.nil.
		/// </summary>
		public Flowable ExecuteAlternateQuery(Environment env, Globals globals){
			Sexp test = env.lookupVariable(SymbolRegistry.ArgumentVariable).getHead();
			Frame cframe = PairFrame.nil;
			Flowable joinframestream;
			if ((joinframestream = MatchAlternateHead(test, cframe, env, globals)) != KStream.theEmptyStream) {
				env = env.adjoin((Frame) joinframestream.getHead());
				// With write access, assigns the FlatStyleSystemName identifier to the
				// FlatStyleMemberName member of the translated object.
				if (Globals.FALSE != env.lookupVariable(SymbolRegistry.WriteAccessFlag).getHead()){
					Flowable styleaccess = env.lookupVariable(SymbolRegistry.MemberAccessFunction).apply((Compound) env.lookupVariable(SymbolRegistry.TranslateExpressionFunction).apply((Compound) env.lookupVariable(SymbolRegistry.ObjectVariable).crossCons((Flowable) Compound.nil), null, globals).crossCons((Flowable) env.lookupVariable(SymbolRegistry.IdentifierFunction).apply(CachedCompound(ref VbPropertyNames.ReservedCompound101, (Sexp) VbPropertyNames.FlatStyleMemberName), null, globals).crossCons((Flowable) Compound.nil)), null, globals);
					return env.lookupVariable(SymbolRegistry.AssignmentFunction).apply((Compound) styleaccess.crossCons((Flowable) env.lookupVariable(SymbolRegistry.IdentifierFunction).apply(CachedCompound(ref VbPropertyNames.ReservedCompound100, (Sexp) VbPropertyNames.FlatStyleSystemName), null, globals).crossCons((Flowable) Compound.nil)), null, globals) ;
				}
				else {
					return Compound.nil ;
				}
			}
			else {
				return Compound.nil ;
			}
		}

		/// <summary>
		/// Requires the ListFunctor for rule 2 and matches its arguments.
		/// </summary>
		public Flowable MatchAlternateHead(Sexp exp, Frame cframe, Environment env, Globals globals){
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) SymbolRegistry.ListFunctor)) != null)
			{
				return ExpandAlternateArgs(((Compound) exp).cdr, cframe, env, globals);
			}
			else {
				return KStream.theEmptyStream ;
			}
		}

		/// <summary>
		/// The first element must be a pair form; label 4 then requires exactly one following
		/// element.
		/// </summary>
		public Flowable ExpandAlternateArgs(Compound exp, Frame cframe, Environment env, Globals globals){
			if (exp != Compound.nil)
			{
				return MatchAlternateFunctor(exp.car, cframe, env, globals).flatmap((InternalFunction) new GenericInternalFunction((DelayedCallInterface) this, 4, new object[] { exp.cdr, env, globals }));
			}
			else {
				return KStream.theEmptyStream ;
			}
		}

		/// <summary>
		/// Binds ValueExpressionVariable from a remainder of exactly one element; it is bound but
		/// not read by rule 2's output.
		/// </summary>
		public Flowable BindAlternateTerm(Compound exp, Frame cframe, Environment env, Globals globals){
			if (!(exp == Compound.nil || exp.cdr != Compound.nil)) {
				cframe = cframe.addBinding(new Binding((SymbolAtom) SymbolRegistry.ValueExpressionVariable, (Flowable) exp.car)) ;
				return cframe ;
			} else {
				return KStream.theEmptyStream ;
			}
		}

		/// <summary>
		/// Requires PairFunctor for the first element of rule 2's list.
		/// </summary>
		public Flowable MatchAlternateFunctor(Sexp exp, Frame cframe, Environment env, Globals globals){
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) SymbolRegistry.PairFunctor)) != null) {
				return BindAlternatePair(((Compound) exp).cdr, cframe, env, globals) ;
			} else {
				return KStream.theEmptyStream ;
			}
		}

		/// <summary>
		/// Exactly two arguments are required, binding ObjectVariable and PropertyVariable.
		/// </summary>
		public Flowable BindAlternatePair(Compound exp, Frame cframe, Environment env, Globals globals){ 
			if ( exp.Length() == 2 ) {
				cframe = cframe.addBinding(new Binding((SymbolAtom) SymbolRegistry.ObjectVariable, (Flowable) exp.car)) ;
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding((SymbolAtom) SymbolRegistry.PropertyVariable, (Flowable) exp.car)) ;
				exp = exp.cdr;
				return cframe ;
			} else {
				return KStream.theEmptyStream ;
			}
		}

		/// <summary>
		/// Rule 1 entry, with the same exactly-one-argument rule.
		/// </summary>
		public Flowable BindSingleGoal(Compound exp, Environment env, Globals globals){
			Frame cframe = PairFrame.nil;
			if (!(exp == Compound.nil || exp.cdr != Compound.nil)) {
				cframe = cframe.addBinding(new Binding((SymbolAtom) SymbolRegistry.ArgumentVariable, (Flowable) exp.car)) ;
				return cframe ;
			} else {
				return KStream.theEmptyStream ;
			}
		}

		/// <summary>
		/// Thin entry point for rule 1; all the work is in ExecuteGoalQuery.
		/// </summary>
		public Flowable ExecuteGoal(Environment env, Globals globals)
		{
			return this.ExecuteGoalQuery(env, globals);
		}

		/// <summary>
		/// Accepts only the list form and, unlike rules 2 and 3, checks no access flags. A failed
		/// match yields Compound.nil.
		/// </summary>
		public Flowable ExecuteGoalQuery(Environment env, Globals globals){
			Sexp test = env.lookupVariable(SymbolRegistry.ArgumentVariable).getHead();
			Frame cframe = PairFrame.nil;
			Flowable joinframestream;
			if ((joinframestream = MatchGoalHead(test, cframe, env, globals)) != KStream.theEmptyStream) {
				env = env.adjoin((Frame) joinframestream.getHead());
				// Output assigns the TextImageRelationImageAboveTextName identifier to the
				// TextImageRelationMemberName member of the translated object.
				Flowable relationaccess = env.lookupVariable(SymbolRegistry.MemberAccessFunction).apply((Compound) env.lookupVariable(SymbolRegistry.TranslateExpressionFunction).apply((Compound) env.lookupVariable(SymbolRegistry.ObjectVariable).crossCons((Flowable) Compound.nil), null, globals).crossCons((Flowable) env.lookupVariable(SymbolRegistry.IdentifierFunction).apply(CachedCompound(ref VbPropertyNames.ReservedCompound103, (Sexp) VbPropertyNames.TextImageRelationMemberName), null, globals).crossCons((Flowable) Compound.nil)), null, globals);
				return env.lookupVariable(SymbolRegistry.AssignmentFunction).apply((Compound) relationaccess.crossCons((Flowable) env.lookupVariable(SymbolRegistry.IdentifierFunction).apply(CachedCompound(ref VbPropertyNames.ReservedCompound102, (Sexp) VbPropertyNames.TextImageRelationImageAboveTextName), null, globals).crossCons((Flowable) Compound.nil)), null, globals) ;
			}
			else {
				return Compound.nil ;
			}
		}

		/// <summary>
		/// Requires the ListFunctor for rule 1 and matches its arguments.
		/// </summary>
		public Flowable MatchGoalHead(Sexp exp, Frame cframe, Environment env, Globals globals){
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) SymbolRegistry.ListFunctor)) != null)
			{
				return ExpandGoalArgs(((Compound) exp).cdr, cframe, env, globals);
			}
			else {
				return KStream.theEmptyStream ;
			}
		}

		/// <summary>
		/// The first element must be a pair form; label 3 then requires exactly one following
		/// element.
		/// </summary>
		public Flowable ExpandGoalArgs(Compound exp, Frame cframe, Environment env, Globals globals){
			if (exp != Compound.nil)
			{
				return MatchGoalFunctor(exp.car, cframe, env, globals).flatmap((InternalFunction) new GenericInternalFunction((DelayedCallInterface) this, 3, new object[] { exp.cdr, env, globals }));
			}
			else {
				return KStream.theEmptyStream ;
			}
		}

		/// <summary>
		/// Binds the trailing element to GoalRestVariable instead of ValueExpressionVariable.
		/// </summary>
		public Flowable BindGoalTerm(Compound exp, Frame cframe, Environment env, Globals globals){
			if (!(exp == Compound.nil || exp.cdr != Compound.nil)) {
				cframe = cframe.addBinding(new Binding((SymbolAtom) SymbolRegistry.GoalRestVariable, (Flowable) exp.car)) ;
				return cframe ;
			} else {
				return KStream.theEmptyStream ;
			}
		}

		/// <summary>
		/// Requires PairFunctor for the first element of rule 1's list.
		/// </summary>
		public Flowable MatchGoalFunctor(Sexp exp, Frame cframe, Environment env, Globals globals){
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) SymbolRegistry.PairFunctor)) != null) {
				return BindGoalPair(((Compound) exp).cdr, cframe, env, globals) ;
			} else {
				return KStream.theEmptyStream ;
			}
		}

		/// <summary>
		/// Exactly two arguments are required, binding ObjectVariable and PropertyVariable.
		/// </summary>
		public Flowable BindGoalPair(Compound exp, Frame cframe, Environment env, Globals globals){ 
			if ( exp.Length() == 2 ) {
				cframe = cframe.addBinding(new Binding((SymbolAtom) SymbolRegistry.ObjectVariable, (Flowable) exp.car)) ;
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding((SymbolAtom) SymbolRegistry.PropertyVariable, (Flowable) exp.car)) ;
				exp = exp.cdr;
				return cframe ;
			} else {
				return KStream.theEmptyStream ;
			}
		}

		/// <summary>
		/// Rule 0's matcher delegates directly to ExpandTerm.
		/// </summary>
		public Flowable MatchTermHead(Sexp exp,Frame cframe, Environment env, Globals globals){
			return ExpandTerm(exp, cframe, env, globals);
		}

		/// <summary>
		/// Rule 0 accepts only a bare pair form; there is no list wrapper.
		/// </summary>
		public Flowable ExpandTerm(Sexp exp, Frame cframe, Environment env, Globals globals){
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) SymbolRegistry.PairFunctor)) != null) {
				return BindTermPair(((Compound) exp).cdr, cframe, env, globals) ;
			} else {
				return KStream.theEmptyStream ;
			}
		}

		/// <summary>
		/// Exactly two arguments are required, binding ObjectVariable and PropertyVariable.
		/// </summary>
		public Flowable BindTermPair(Compound exp, Frame cframe, Environment env, Globals globals){ 
			if ( exp.Length() == 2 ) {
				cframe = cframe.addBinding(new Binding((SymbolAtom) SymbolRegistry.ObjectVariable, (Flowable) exp.car)) ;
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding((SymbolAtom) SymbolRegistry.PropertyVariable, (Flowable) exp.car)) ;
				exp = exp.cdr;
				return cframe ;
			} else {
				return KStream.theEmptyStream ;
			}
		}

		/// <summary>
		/// Rule 0 entry. Exactly one argument is matched as a pair, and each resulting frame is
		/// then filtered through label 1.
		/// </summary>
		public Flowable BindQueryTerms(Compound exp, Environment env, Globals globals){
			Frame cframe = PairFrame.nil ;
			if (!(exp == Compound.nil || exp.cdr != Compound.nil)) {
				// The captured env is the closure environment, so CheckNotUnifiable sees the
				// frame's bindings layered over it.
				return MatchTermHead(exp.car, cframe, env, globals).flatmap((InternalFunction) new GenericInternalFunction((DelayedCallInterface) this, 1, new object[] { env, globals })) ;
			} else {
				return KStream.theEmptyStream ;
			}
		}

		/// <summary>
		/// Rule 0's output is the TranslateExpressionFunction of the bound ObjectVariable.
		/// </summary>
		public Flowable ResumeWithFrame(Environment env, Globals globals){
			return env.lookupVariable(SymbolRegistry.TranslateExpressionFunction).apply((Compound) env.lookupVariable(SymbolRegistry.ObjectVariable).crossCons((Flowable) Compound.nil), null, globals);
		}

		/// <summary>
		/// Returns TRUE only when NotFunction applied to the TypeOfFunctionName result for
		/// ObjectVariable is non-FALSE, and the type name of DeclaredTypeFunctionName's result
		/// differs from ExpectedTypeVariable. Both functions are looked up in TypeSystemVariable.
		/// Every other case returns FALSE.
		/// </summary>
		public Flowable CheckNotUnifiable(Environment env, Globals globals){
			Flowable retval ;
			if (env.lookupVariable(SymbolRegistry.NotFunction).apply((Compound) MUtils.the_sexecuting(SymbolRegistry.TypeOfFunctionName, env.lookupVariable(SymbolRegistry.TypeSystemVariable)).apply((Compound) env.lookupVariable(SymbolRegistry.ObjectVariable).crossCons((Flowable) Compound.nil), null, globals).crossCons((Flowable) Compound.nil), null, globals).getHead() != Globals.FALSE) {
				// Example: a declared type name equal to ExpectedTypeVariable gives FALSE, so
				// label 1 drops that frame.
				if (Globals.FALSE != env.lookupVariable(SymbolRegistry.EqualsFunction).apply((Compound) env.lookupVariable(SymbolRegistry.ExpectedTypeVariable).crossCons((Flowable) env.lookupVariable(SymbolRegistry.TypeNameFunction).apply((Compound) MUtils.the_sexecuting(SymbolRegistry.DeclaredTypeFunctionName, env.lookupVariable(SymbolRegistry.TypeSystemVariable)).apply((Compound) env.lookupVariable(SymbolRegistry.ObjectVariable).crossCons((Flowable) Compound.nil), null, globals).crossCons((Flowable) Compound.nil), null, globals).crossCons((Flowable) Compound.nil)), null, globals).getHead()){
					retval = Globals.FALSE;
				}
				else {
					retval = Globals.TRUE;
				}
			}
			else {
				retval = Globals.FALSE;
			}
			return retval ;
		}

		/// <summary>
		/// Builds a one-element compound holding name and stores it in the referenced field on
		/// first use. Later calls return the stored instance and ignore name.
		/// </summary>
		private static Compound CachedCompound(ref Compound cache, Sexp name)
		{
			if (cache == null)
			{
				cache = new Compound(name, (Compound) Compound.nil);
			}
			return cache;
		}
	}
}
