/*
 * Rewrites a parsed expression that reads or assigns an indexed property on a member of a
 * component into a dot access built from a generated name and a fixed receiver. Matching is a
 * chain of small methods. Each one checks one functor (&=, &., &call, &paramlist or &id) and
 * passes the first operand on directly. The remaining operands go through flatmap to a labelled
 * continuation that call dispatches. A successful match leaves this, component, Index, OptionValue
 * and, for an assignment, Z bound in a frame. RunClauses adjoins that frame, and the rule builders
 * read those variables back to build the output tree.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.Maps
{
	/// <summary>
	/// Rewrites reads and assignments of an indexed option value into
	/// accesses to the matching per-item control.
	/// </summary>
	[System.Serializable]
	public class SSDataWidgets_B_CSSButton_OptionValue : ClosureAtom
	{
		/// <summary>
		/// Each label selects the step that call runs after flatmap. The values must stay distinct
		/// because call switches on them. Each of the nine labels is created by exactly one
		/// Continuation call and handled by exactly one case.
		/// </summary>
		private const int BindOperandTailLabel = 0;
		private const int BindOperandVariableLabel = 1;
		private const int BindFlatVariableLabel = 2;
		private const int BindFirstClauseVariableLabel = 3;
		private const int BindThirdVariableLabel = 4;
		private const int BindSecondVariableLabel = 5;
		private const int BindLeadVariableLabel = 6;
		private const int BindLastVariableLabel = 7;
		private const int BindSingleVariableLabel = 8;

		/// <summary>
		/// Used as the list terminator with crossCons, so x.crossCons(EmptyList) is the one-element
		/// list (x).
		/// </summary>
		private static readonly Flowable EmptyList = Compound.nil;

		public SSDataWidgets_B_CSSButton_OptionValue(Environment env) : base(env)
		{
		}

		/// <summary>
		/// mmpat binds ExpressionSymbol from args against the captured environment. RunClauses then
		/// reads the head of that binding, so only the first argument is examined and rewritten.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment matched = MUtils.mmpat(SymbolAtomCatalog.ExpressionSymbol, args, env);
			return RunClauses(matched, globals);
		}

		/// <summary>
		/// Only the first frame of a successful stream is used, and any further alternative matches
		/// are ignored. The read shape is tried first and, on success, produces a read; otherwise
		/// the assignment shape is tried.
		/// </summary>
		public Flowable RunClauses(Environment env, Globals globals)
		{
			Sexp expression = env.lookupVariable(SymbolAtomCatalog.ExpressionSymbol).getHead();
			Frame emptyFrame = PairFrame.nil;

			// Read shape: (&. (&call (&. (&. (&. this component) (&id member)) (&id property))
			// (&paramlist index)) optionValue). An assignment wraps this in &= and fails this
			// match at the top, so the order of the two tries does not hide the assignment case.
			Flowable frames = ParseFirstForm(expression, emptyFrame, env, globals);
			if (!ReferenceEquals(frames, KStream.theEmptyStream))
			{
				// adjoin layers the matched bindings over env, so the builders' lookups of this,
				// component and Index resolve to the matched parts.
				env = env.adjoin((Frame)frames.getHead());
				return ApplyFallbackRules(env, globals);
			}

			frames = MatchSecondClause(expression, emptyFrame, env, globals);
			if (!ReferenceEquals(frames, KStream.theEmptyStream))
			{
				env = env.adjoin((Frame)frames.getHead());
				return ApplyRewriteRules(env, globals);
			}

			// Neither shape matched, so nil is returned and no rewrite happens.
			return Compound.nil;
		}

		/// <summary>
		/// Produces (&amp;= (&amp;. (&amp;id name) (&amp;id receiver)) value). DefineComponentNames
		/// must run before BuildValueListName, because the name is built from FinalComponentName,
		/// which is defined only there. The name is stored under ValueListNameSet and read back at
		/// once.
		/// </summary>
		public Flowable ApplyRewriteRules(Environment env, Globals globals)
		{
			DefineComponentNames(env, globals);
			((Sexp)env.defineVariable(SymbolAtomCatalog.ValueListNameSet, BuildValueListName(env, globals))).forceAllSolutions();

			Flowable assign = env.lookupVariable(SymbolAtomCatalog.AssignOp);
			Flowable dot = env.lookupVariable(SymbolAtomCatalog.DotKeyword);
			// The IdKeyword function wraps the generated name string in an &id form, with the name
			// as its only argument.
			Flowable nameId = env.lookupVariable(SymbolAtomCatalog.IdKeyword).apply(env.lookupVariable(SymbolAtomCatalog.ValueListNameSet).crossCons(EmptyList), (Flowable)null, globals);
			Flowable id = env.lookupVariable(SymbolAtomCatalog.IdKeyword);
			Flowable receiverId = id.apply(ReceiverArguments(), (Flowable)null, globals);
			// The dot form takes the name id first and the receiver id second, in the order built
			// into this argument list.
			Flowable target = dot.apply(nameId.crossCons(receiverId.crossCons(EmptyList)), (Flowable)null, globals);
			// The right-hand side comes from Z, which BindSingleVariable bound to the assigned
			// value, and is passed through ArrowRes before it is assigned.
			Flowable value = env.lookupVariable(SymbolAtomCatalog.ArrowRes).apply(env.lookupVariable(SymbolAtomCatalog.ZSymbol).crossCons(EmptyList), (Flowable)null, globals);
			return assign.apply(target.crossCons(value.crossCons(EmptyList)), (Flowable)null, globals);
		}

		/// <summary>
		/// Read counterpart of ApplyRewriteRules. It uses the same name and receiver but stores the
		/// name under ValueListNameGet and returns only the dot form, with no assignment around it.
		/// </summary>
		public Flowable ApplyFallbackRules(Environment env, Globals globals)
		{
			DefineComponentNames(env, globals);
			((Sexp)env.defineVariable(SymbolAtomCatalog.ValueListNameGet, BuildValueListName(env, globals))).forceAllSolutions();

			Flowable dot = env.lookupVariable(SymbolAtomCatalog.DotKeyword);
			Flowable nameId = env.lookupVariable(SymbolAtomCatalog.IdKeyword).apply(env.lookupVariable(SymbolAtomCatalog.ValueListNameGet).crossCons(EmptyList), (Flowable)null, globals);
			Flowable id = env.lookupVariable(SymbolAtomCatalog.IdKeyword);
			Flowable receiverId = id.apply(ReceiverArguments(), (Flowable)null, globals);
			return dot.apply(nameId.crossCons(receiverId.crossCons(EmptyList)), (Flowable)null, globals);
		}

		/// <summary>
		/// Needs ThisSymbol and ComponentSymbol already bound by a matcher frame. ComponentRef is
		/// AmpDot applied to (this component). FinalComponentName is the text of
		/// ArrowRes(component) produced by AstToString, and it becomes the prefix of the generated
		/// name.
		/// </summary>
		private static void DefineComponentNames(Environment env, Globals globals)
		{
			Flowable componentRef = env.lookupVariable(SymbolAtomCatalog.AmpDot).apply(env.lookupVariable(SymbolAtomCatalog.ThisSymbol).crossCons(env.lookupVariable(SymbolAtomCatalog.ComponentSymbol).crossCons(EmptyList)), (Flowable)null, globals);
			((Sexp)env.defineVariable(SymbolAtomCatalog.ComponentRef, componentRef)).forceAllSolutions();

			Flowable resolvedComponent = env.lookupVariable(SymbolAtomCatalog.ArrowRes).apply(env.lookupVariable(SymbolAtomCatalog.ComponentSymbol).crossCons(EmptyList), (Flowable)null, globals);
			Flowable componentName = env.lookupVariable(SymbolAtomCatalog.AstToString).apply(resolvedComponent.crossCons(EmptyList), (Flowable)null, globals);
			((Sexp)env.defineVariable(SymbolAtomCatalog.FinalComponentName, componentName)).forceAllSolutions();
		}

		/// <summary>
		/// Result is StringAppend(FinalComponentName, NameSuffix, NumberToString(PlusOp(Index,
		/// IndexOffset))). For example, with component text C, suffix S and a literal index 2 with
		/// offset k, the name is C followed by S and then the digits of 2 + k.
		/// </summary>
		private static Flowable BuildValueListName(Environment env, Globals globals)
		{
			// Index is whatever expression the &paramlist held; PlusOp combines it with the
			// offset, so a non-literal index yields a computed position.
			Flowable position = env.lookupVariable(SymbolAtomCatalog.PlusOp).apply(env.lookupVariable(SymbolAtomCatalog.Index).crossCons(UpgradeMappingTable.IndexOffset.crossCons(EmptyList)), (Flowable)null, globals);
			Flowable positionText = env.lookupVariable(SymbolAtomCatalog.NumberToString).apply(position.crossCons(EmptyList), (Flowable)null, globals);
			return env.lookupVariable(SymbolAtomCatalog.StringAppend).apply(env.lookupVariable(SymbolAtomCatalog.FinalComponentName).crossCons(UpgradeMappingTable.NameSuffix.crossCons(positionText.crossCons(EmptyList))), (Flowable)null, globals);
		}

		/// <summary>
		/// Builds the one-element list (ReceiverName) lazily and stores it in the static
		/// UpgradeMappingTable.ReceiverArgs. After the first call, every call from every instance
		/// returns that same list object.
		/// </summary>
		private static Compound ReceiverArguments()
		{
			if (UpgradeMappingTable.ReceiverArgs == null)
			{
				UpgradeMappingTable.ReceiverArgs = new Compound(UpgradeMappingTable.ReceiverName, (Compound)Compound.nil);
			}
			return UpgradeMappingTable.ReceiverArgs;
		}

		/// <summary>
		/// Uses reference equality because Compound.nil is the single empty-list sentinel that
		/// every list ends in.
		/// </summary>
		private static bool IsNil(Compound list)
		{
			return ReferenceEquals(list, Compound.nil);
		}

		/// <summary>
		/// True for exactly one element. The Bind steps use it to require a single trailing
		/// operand, so an operand list that is missing an element or has an extra one fails the
		/// match.
		/// </summary>
		private static bool IsSingle(Compound list)
		{
			return !IsNil(list) && IsNil(list.cdr);
		}

		/// <summary>
		/// Packs rest, env and globals in that order. call reads state[0], state[1] and state[2] by
		/// the same positions, so the two methods must change together. flatmap passes each frame
		/// it produces to the returned function as arg.
		/// </summary>
		private InternalFunction Continuation(int label, Compound rest, Environment env, Globals globals)
		{
			object[] state = new object[] { rest, env, globals };
			return new GenericInternalFunction(this, label, state);
		}

		/// <summary>
		/// Entry of the assignment chain. The expression must have the &amp;= functor, and its
		/// operand list is handed on. The empty stream means no match.
		/// </summary>
		public Flowable MatchSecondClause(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Sexp form = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtomCatalog.AmpEquals);
			if (form == null)
			{
				return KStream.theEmptyStream;
			}
			return MatchClauseList(((Compound)form).cdr, cframe, env, globals);
		}

		/// <summary>
		/// The first operand must be the &amp;. target. For every frame that the target yields,
		/// BindSingleVariable checks the operands that remain.
		/// </summary>
		public Flowable MatchClauseList(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (IsNil(exp))
			{
				return KStream.theEmptyStream;
			}
			Flowable frames = ParseNextClause(exp.car, cframe, env, globals);
			return frames.flatmap(Continuation(BindSingleVariableLabel, exp.cdr, env, globals));
		}

		/// <summary>
		/// Exactly one operand must follow the target, and it is bound to Z. For example, (&amp;= T
		/// v) leaves (v), so Z = v, while (&amp;= T) or (&amp;= T v w) yields no frame.
		/// </summary>
		public Flowable BindSingleVariable(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!IsSingle(exp))
			{
				return KStream.theEmptyStream;
			}
			return cframe.addBinding(new Binding(SymbolAtomCatalog.ZSymbol, (Flowable)exp.car));
		}

		/// <summary>
		/// The assignment target must be an &amp;. form whose operands are a call form and one
		/// trailing element.
		/// </summary>
		public Flowable ParseNextClause(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Sexp form = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtomCatalog.AmpDot);
			if (form == null)
			{
				return KStream.theEmptyStream;
			}
			return ParseClauseRest(((Compound)form).cdr, cframe, env, globals);
		}

		public Flowable ParseClauseRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (IsNil(exp))
			{
				return KStream.theEmptyStream;
			}
			// The first operand must be the &call form. The rest, which is the trailing element,
			// is checked by BindLastVariable.
			Flowable frames = ParseTailForm(exp.car, cframe, env, globals);
			return frames.flatmap(Continuation(BindLastVariableLabel, exp.cdr, env, globals));
		}

		public Flowable BindLastVariable(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!IsSingle(exp))
			{
				return KStream.theEmptyStream;
			}
			// The element after the call is bound to OptionValue without any check on its value,
			// so any trailing member is accepted.
			return cframe.addBinding(new Binding(SymbolAtomCatalog.OptionValue, (Flowable)exp.car));
		}

		/// <summary>
		/// The call must have the &amp;call functor, with a callee followed by exactly one
		/// &amp;paramlist.
		/// </summary>
		public Flowable ParseTailForm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Sexp form = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtomCatalog.AmpCall);
			if (form == null)
			{
				return KStream.theEmptyStream;
			}
			return ParseTailRest(((Compound)form).cdr, cframe, env, globals);
		}

		public Flowable ParseTailRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (IsNil(exp))
			{
				return KStream.theEmptyStream;
			}
			Flowable frames = ParseBindingTail(exp.car, cframe, env, globals);
			return frames.flatmap(Continuation(BindLeadVariableLabel, exp.cdr, env, globals));
		}

		public Flowable BindLeadVariable(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!IsSingle(exp))
			{
				return KStream.theEmptyStream;
			}
			// The single argument after the callee must be an &paramlist form; any other form
			// fails.
			return ParseBindingForm(exp.car, cframe, env, globals);
		}

		public Flowable ParseBindingForm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Sexp form = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtomCatalog.AmpParamList);
			if (form == null)
			{
				return KStream.theEmptyStream;
			}
			return BindFirstBinding(((Compound)form).cdr, cframe, env, globals);
		}

		/// <summary>
		/// The parameter list must hold exactly one parameter, which becomes Index. It can be any
		/// expression, not only a literal.
		/// </summary>
		public Flowable BindFirstBinding(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!IsSingle(exp))
			{
				return KStream.theEmptyStream;
			}
			return cframe.addBinding(new Binding(SymbolAtomCatalog.Index, (Flowable)exp.car));
		}

		/// <summary>
		/// The callee must be (&amp;. inner (&amp;id p)). inner is matched by ParseOperandBody, and
		/// the id by BindSecondVariable.
		/// </summary>
		public Flowable ParseBindingTail(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Sexp form = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtomCatalog.AmpDot);
			if (form == null)
			{
				return KStream.theEmptyStream;
			}
			return ParseBindingRest(((Compound)form).cdr, cframe, env, globals);
		}

		public Flowable ParseBindingRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (IsNil(exp))
			{
				return KStream.theEmptyStream;
			}
			Flowable frames = ParseOperandBody(exp.car, cframe, env, globals);
			return frames.flatmap(Continuation(BindSecondVariableLabel, exp.cdr, env, globals));
		}

		public Flowable BindSecondVariable(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!IsSingle(exp))
			{
				return KStream.theEmptyStream;
			}
			return ParseSecondBinding(exp.car, cframe, env, globals);
		}

		public Flowable ParseSecondBinding(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Sexp form = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtomCatalog.AmpId);
			if (form == null)
			{
				return KStream.theEmptyStream;
			}
			return CheckEmptyOperand(((Compound)form).cdr, cframe, env, globals);
		}

		/// <summary>
		/// Accepts only a single id that equals PropertyIdAtom by equalp. On success it returns the
		/// frame unchanged, because this check adds no binding.
		/// </summary>
		public Flowable CheckEmptyOperand(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (IsSingle(exp) && exp.car.equalp(UpgradeMappingTable.PropertyIdAtom))
			{
				return cframe;
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// inner must be (&amp;. object (&amp;id m)). The object is matched by ParseFourthForm, and
		/// the id by BindThirdVariable.
		/// </summary>
		public Flowable ParseOperandBody(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Sexp form = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtomCatalog.AmpDot);
			if (form == null)
			{
				return KStream.theEmptyStream;
			}
			return ParseOperandRest(((Compound)form).cdr, cframe, env, globals);
		}

		public Flowable ParseOperandRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (IsNil(exp))
			{
				return KStream.theEmptyStream;
			}
			Flowable frames = ParseFourthForm(exp.car, cframe, env, globals);
			return frames.flatmap(Continuation(BindThirdVariableLabel, exp.cdr, env, globals));
		}

		public Flowable BindThirdVariable(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!IsSingle(exp))
			{
				return KStream.theEmptyStream;
			}
			return ParseThirdBinding(exp.car, cframe, env, globals);
		}

		public Flowable ParseThirdBinding(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Sexp form = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtomCatalog.AmpId);
			if (form == null)
			{
				return KStream.theEmptyStream;
			}
			return CheckThirdOperand(((Compound)form).cdr, cframe, env, globals);
		}

		/// <summary>
		/// Accepts only a single id that equals MemberIdAtom. Like the property check, it adds no
		/// binding.
		/// </summary>
		public Flowable CheckThirdOperand(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (IsSingle(exp) && exp.car.equalp(UpgradeMappingTable.MemberIdAtom))
			{
				return cframe;
			}
			return KStream.theEmptyStream;
		}

		public Flowable ParseFourthForm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Sexp form = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtomCatalog.AmpDot);
			if (form == null)
			{
				return KStream.theEmptyStream;
			}
			return BindTwoVariables(((Compound)form).cdr, cframe, env, globals);
		}

		/// <summary>
		/// Length counts the operands after &amp;. and must be exactly 2. For example, (&amp;. a b)
		/// binds this = a and component = b, while (&amp;. a) or (&amp;. a b c) fails.
		/// </summary>
		public Flowable BindTwoVariables(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() != 2)
			{
				return KStream.theEmptyStream;
			}
			// addBinding returns a frame that includes the new binding. It is kept here, so the
			// component binding below is added on top of the this binding.
			cframe = cframe.addBinding(new Binding(SymbolAtomCatalog.ThisSymbol, (Flowable)exp.car));
			return cframe.addBinding(new Binding(SymbolAtomCatalog.ComponentSymbol, (Flowable)exp.cdr.car));
		}

		/// <summary>
		/// Entry of the read chain, which lacks the &amp;= wrapper. Each step below mirrors one
		/// step of the assignment chain with the same functor and atom checks, so a change to the
		/// shape must be made in both chains.
		/// </summary>
		public Flowable ParseFirstForm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Sexp form = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtomCatalog.AmpDot);
			if (form == null)
			{
				return KStream.theEmptyStream;
			}
			return ParseFirstRest(((Compound)form).cdr, cframe, env, globals);
		}

		public Flowable ParseFirstRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (IsNil(exp))
			{
				return KStream.theEmptyStream;
			}
			Flowable frames = ParseFlatForm(exp.car, cframe, env, globals);
			return frames.flatmap(Continuation(BindFirstClauseVariableLabel, exp.cdr, env, globals));
		}

		/// <summary>
		/// Same rule as BindLastVariable: the single element after the call becomes OptionValue,
		/// and no value check is made.
		/// </summary>
		public Flowable BindFirstClauseVariable(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!IsSingle(exp))
			{
				return KStream.theEmptyStream;
			}
			return cframe.addBinding(new Binding(SymbolAtomCatalog.OptionValue, (Flowable)exp.car));
		}

		/// <summary>
		/// Mirrors ParseTailForm: &amp;call, then a callee, then exactly one argument, which
		/// BindFlatVariable checks.
		/// </summary>
		public Flowable ParseFlatForm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Sexp form = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtomCatalog.AmpCall);
			if (form == null)
			{
				return KStream.theEmptyStream;
			}
			return ParseFlatRest(((Compound)form).cdr, cframe, env, globals);
		}

		public Flowable ParseFlatRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (IsNil(exp))
			{
				return KStream.theEmptyStream;
			}
			Flowable frames = ParseHeadForm(exp.car, cframe, env, globals);
			return frames.flatmap(Continuation(BindFlatVariableLabel, exp.cdr, env, globals));
		}

		public Flowable BindFlatVariable(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!IsSingle(exp))
			{
				return KStream.theEmptyStream;
			}
			return ParseFlatHead(exp.car, cframe, env, globals);
		}

		public Flowable ParseFlatHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Sexp form = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtomCatalog.AmpParamList);
			if (form == null)
			{
				return KStream.theEmptyStream;
			}
			return BindHeadVariable(((Compound)form).cdr, cframe, env, globals);
		}

		/// <summary>
		/// Mirrors BindFirstBinding: a single parameter is required, and it becomes Index.
		/// </summary>
		public Flowable BindHeadVariable(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!IsSingle(exp))
			{
				return KStream.theEmptyStream;
			}
			return cframe.addBinding(new Binding(SymbolAtomCatalog.Index, (Flowable)exp.car));
		}

		/// <summary>
		/// Mirrors ParseBindingTail: the callee is (&amp;. inner (&amp;id p)) and p must be the
		/// property atom.
		/// </summary>
		public Flowable ParseHeadForm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Sexp form = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtomCatalog.AmpDot);
			if (form == null)
			{
				return KStream.theEmptyStream;
			}
			return ParseHeadRest(((Compound)form).cdr, cframe, env, globals);
		}

		public Flowable ParseHeadRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (IsNil(exp))
			{
				return KStream.theEmptyStream;
			}
			Flowable frames = ParseOperandHead(exp.car, cframe, env, globals);
			return frames.flatmap(Continuation(BindOperandVariableLabel, exp.cdr, env, globals));
		}

		public Flowable BindOperandVariable(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!IsSingle(exp))
			{
				return KStream.theEmptyStream;
			}
			return ParseOperandForm(exp.car, cframe, env, globals);
		}

		public Flowable ParseOperandForm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Sexp form = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtomCatalog.AmpId);
			if (form == null)
			{
				return KStream.theEmptyStream;
			}
			return CheckOperandEmpty(((Compound)form).cdr, cframe, env, globals);
		}

		/// <summary>
		/// Same check as CheckEmptyOperand: a single id equal to PropertyIdAtom, with the frame
		/// returned unchanged.
		/// </summary>
		public Flowable CheckOperandEmpty(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (IsSingle(exp) && exp.car.equalp(UpgradeMappingTable.PropertyIdAtom))
			{
				return cframe;
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Mirrors ParseOperandBody: inner is (&amp;. object (&amp;id m)) and m must be the member
		/// atom.
		/// </summary>
		public Flowable ParseOperandHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Sexp form = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtomCatalog.AmpDot);
			if (form == null)
			{
				return KStream.theEmptyStream;
			}
			return ParseOperandTail(((Compound)form).cdr, cframe, env, globals);
		}

		public Flowable ParseOperandTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (IsNil(exp))
			{
				return KStream.theEmptyStream;
			}
			Flowable frames = ParseFirstOperand(exp.car, cframe, env, globals);
			return frames.flatmap(Continuation(BindOperandTailLabel, exp.cdr, env, globals));
		}

		public Flowable BindOperandTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!IsSingle(exp))
			{
				return KStream.theEmptyStream;
			}
			return ParseOperandItem(exp.car, cframe, env, globals);
		}

		public Flowable ParseOperandItem(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Sexp form = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtomCatalog.AmpId);
			if (form == null)
			{
				return KStream.theEmptyStream;
			}
			return BindOperandItem(((Compound)form).cdr, cframe, env, globals);
		}

		/// <summary>
		/// Same check as CheckThirdOperand: a single id equal to MemberIdAtom.
		/// </summary>
		public Flowable BindOperandItem(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (IsSingle(exp) && exp.car.equalp(UpgradeMappingTable.MemberIdAtom))
			{
				return cframe;
			}
			return KStream.theEmptyStream;
		}

		public Flowable ParseFirstOperand(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Sexp form = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtomCatalog.AmpDot);
			if (form == null)
			{
				return KStream.theEmptyStream;
			}
			return BindTwoOperands(((Compound)form).cdr, cframe, env, globals);
		}

		/// <summary>
		/// Same as BindTwoVariables: exactly two operands, bound as this and component.
		/// </summary>
		public Flowable BindTwoOperands(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() != 2)
			{
				return KStream.theEmptyStream;
			}
			cframe = cframe.addBinding(new Binding(SymbolAtomCatalog.ThisSymbol, (Flowable)exp.car));
			return cframe.addBinding(new Binding(SymbolAtomCatalog.ComponentSymbol, (Flowable)exp.cdr.car));
		}

		/// <summary>
		/// Runs once for each frame that flatmap takes from an earlier step. arg is that frame, and
		/// state is the array packed by Continuation. The label picks which check runs on the
		/// remaining operand list.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Compound rest = (Compound)state[0];
			Frame frame = (Frame)arg;
			Environment environment = (Environment)state[1];
			Globals globals = (Globals)state[2];

			switch (label)
			{
				case BindSingleVariableLabel:
					return BindSingleVariable(rest, frame, environment, globals);
				case BindLastVariableLabel:
					return BindLastVariable(rest, frame, environment, globals);
				case BindLeadVariableLabel:
					return BindLeadVariable(rest, frame, environment, globals);
				case BindSecondVariableLabel:
					return BindSecondVariable(rest, frame, environment, globals);
				case BindThirdVariableLabel:
					return BindThirdVariable(rest, frame, environment, globals);
				case BindFirstClauseVariableLabel:
					return BindFirstClauseVariable(rest, frame, environment, globals);
				case BindFlatVariableLabel:
					return BindFlatVariable(rest, frame, environment, globals);
				case BindOperandVariableLabel:
					return BindOperandVariable(rest, frame, environment, globals);
				case BindOperandTailLabel:
					return BindOperandTail(rest, frame, environment, globals);
				default:
					return null;
			}
		}
	}
}
