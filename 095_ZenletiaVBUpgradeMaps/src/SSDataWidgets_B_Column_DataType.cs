/*
 * Rewrites one matched expression form into new syntax trees. It tries five pattern clauses in a
 * fixed order and builds the result from the first clause that succeeds. apply binds the incoming
 * argument to the expression variable, and TryMatchClauses passes its head to chains of Solve,
 * Bind and Check methods; each tests one functor and binds sub-terms into a frame. The chains are
 * linked by flatmap continuations whose numeric labels are dispatched back through call, while
 * ifmethod supplies the branch values for conditional definitions. The first solution frame is
 * adjoined to the environment before a builder looks up the bound variables, and a catch-all
 * clause logs the expression as not upgraded.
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
	/// Instances carry the environment given at construction. apply, call and ifmethod override
	/// ClosureAtom members, so the runtime can invoke the rule, its continuations and its
	/// conditional branches on the same object.
	/// </summary>
	[System.Serializable()]
	public class SSDataWidgets_B_Column_DataType : ClosureAtom
	{
		public SSDataWidgets_B_Column_DataType(Environment env) : 
				base(env)
		{
		}
		
		/// <summary>
		/// Binds the argument list to ExpressionSymbol through MUtils.mmpat, using the captured
		/// env, and then runs the clauses against the resulting environment.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment matchEnv = MUtils.mmpat(SymbolCatalog.ExpressionSymbol, args, env);
			return TryMatchClauses(matchEnv, globals);
		}
		/// <summary>
		/// Clause order matters because the patterns overlap. The clause 1 shape, a two-element
		/// DotAtom, also satisfies the clause 3 matcher. The clause 2 shape, a CompoundAssign whose
		/// target is a two-element DotAtom followed by one value, also satisfies clause 4. The
		/// specific columns-item forms are tried first, and when their IsDesignMode filter drops
		/// them the generic forms take over. Each clause starts from an empty frame, and only the
		/// first solution frame is used.
		/// </summary>
		public Flowable TryMatchClauses(Environment env, Globals globals)
		{
			// getHead takes the first value of the expression variable as the term to match.
			Sexp functor = env.lookupVariable(SymbolCatalog.ExpressionSymbol).getHead();
			Flowable res = null;
			Frame cframe = PairFrame.nil;
			// Clause 1 matches (DotAtom (Call (DotAtom (DotAtom (DotAtom This Component)
			// (Identifier ColumnsKey)) (Identifier ItemKey)) (ParamList Index)) DataType). Label 5
			// then keeps only the frames where IsDesignMode is not FALSE.
			res = SolveGoal(functor, cframe, env, globals).flatmap(new GenericInternalFunction(this, 5, new object[] {env, globals}));
			if (res != KStream.theEmptyStream) {
				// Adjoining the first frame makes This, Component, Index and DataType visible as
				// variables to ApplySubRule.
				env = env.adjoin((Frame) (object) res.getHead());
				return ApplySubRule(env, globals);
			}
			// Clause 2 matches the same access chain as the target of a CompoundAssign with
			// exactly one right-hand value bound to Value. Label 12 filters it on IsDesignMode,
			// and ApplyMainRule builds the result.
			res = SolveRuleBody(functor, cframe, env, globals).flatmap(new GenericInternalFunction(this, 12, new object[] {env, globals}));
			if (res != KStream.theEmptyStream) {
				env = env.adjoin((Frame) (object) res.getHead());
				return ApplyMainRule(env, globals);
			}
			// Clause 3 accepts any two-element DotAtom, binding X and Y, with no IsDesignMode
			// filter. It catches clause 1 shapes that the filter rejected.
			res = SolveAlternativeQuery(functor, cframe, env, globals);
			if (res != KStream.theEmptyStream) {
				env = env.adjoin((Frame) (object) res.getHead());
				// The result is Dot(ResArrow(X), Id(DataTypeKey)): the member access is rebuilt on
				// the converted left operand, with the member name taken from DataTypeKey.
				Flowable dot = env.lookupVariable(SymbolCatalog.DotSymbol);
				Flowable target = env.lookupVariable(SymbolCatalog.ResArrowSymbol).apply(env.lookupVariable(SymbolCatalog.XSymbol).crossCons(Compound.nil), (Flowable) null, globals);
				Flowable id = env.lookupVariable(SymbolCatalog.IdSymbol);
				// MappingEntry034 is a one-element list holding DataTypeKey. It is built on first
				// use and stored back into ConstantValues, so later calls in every builder here
				// reuse the same list as the argument to Id.
				Compound entry = ConstantValues.MappingEntry034;
				if (entry == null) {
					entry = new Compound((Sexp) ConstantValues.DataTypeKey, Compound.nil);
					ConstantValues.MappingEntry034 = entry;
				}
				return dot.apply(target.crossCons(id.apply(entry, (Flowable) null, globals).crossCons(Compound.nil)), (Flowable) null, globals);
			}
			// Clause 4 matches a CompoundAssign whose target is any two-element DotAtom (X, Y),
			// with one right-hand value bound to Value. RunQueryBody builds the assignment.
			res = SolveQueryExpression(functor, cframe, env, globals);
			if (res != KStream.theEmptyStream) {
				env = env.adjoin((Frame) (object) res.getHead());
				return RunQueryBody(env, globals);
			}
			// Catch-all clause. PassFrame returns the empty frame unchanged, so this branch is
			// taken whenever PairFrame.nil is not KStream.theEmptyStream. It passes DataTypeKey
			// and the whole expression to LogWasNotUpgraded.
			res = PassFrame(functor, PairFrame.nil, env, globals);
			if (res != KStream.theEmptyStream) {
				env = env.adjoin((Frame) (object) res.getHead());
				return env.lookupVariable(SymbolCatalog.LogWasNotUpgradedSymbol).apply(((Sexp) ConstantValues.DataTypeKey).crossCons(env.lookupVariable(SymbolCatalog.ExpressionSymbol).crossCons(Compound.nil)), (Flowable) null, globals);
			}
			// Reached only when even the catch-all yields the empty stream.
			return Compound.nil;
		}
		/// <summary>
		/// Match-anything step: it ignores the expression and hands back the frame it was given.
		/// </summary>
		public Flowable PassFrame(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		/// <summary>
		/// First defines DataTypeValue from GenerateCsharp, taking its value from ifmethod label
		/// 104 or 103. It then returns Assign(Dot(ResArrow(X), Id(DataTypeKey)),
		/// Funcall(Id(DataTypeValue), GetGridDataType(Value))). The definition must come before the
		/// return expression, because the Funcall looks DataTypeValue up.
		/// </summary>
		public Flowable RunQueryBody(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(SymbolCatalog.DataTypeValueSymbol, env.lookupVariable(SymbolCatalog.GenerateCsharpSymbol).flatmap(new ifinternalfunction(104, 103, this, env, globals)))).forceAllSolutions();
			Flowable assign = env.lookupVariable(SymbolCatalog.AssignSymbol);
			Flowable dot = env.lookupVariable(SymbolCatalog.DotSymbol);
			Flowable target = env.lookupVariable(SymbolCatalog.ResArrowSymbol).apply(env.lookupVariable(SymbolCatalog.XSymbol).crossCons(Compound.nil), (Flowable) null, globals);
			Flowable id = env.lookupVariable(SymbolCatalog.IdSymbol);
			Compound entry = ConstantValues.MappingEntry034;
			if (entry == null) {
				entry = new Compound((Sexp) ConstantValues.DataTypeKey, Compound.nil);
				ConstantValues.MappingEntry034 = entry;
			}
			return assign.apply(dot.apply(target.crossCons(id.apply(entry, (Flowable) null, globals).crossCons(Compound.nil)), (Flowable) null, globals).crossCons(env.lookupVariable(SymbolCatalog.FuncallSymbol).apply(env.lookupVariable(SymbolCatalog.IdSymbol).apply(env.lookupVariable(SymbolCatalog.DataTypeValueSymbol).crossCons(Compound.nil), (Flowable) null, globals).crossCons(env.lookupVariable(SymbolCatalog.GetGridDataTypeSymbol).apply(env.lookupVariable(SymbolCatalog.ValueSymbol).crossCons(Compound.nil), (Flowable) null, globals).crossCons(Compound.nil)), (Flowable) null, globals).crossCons(Compound.nil)), (Flowable) null, globals);
		}
		/// <summary>
		/// Entry for clause 4: the term must have the CompoundAssign functor, and its argument list
		/// is walked next.
		/// </summary>
		public Flowable SolveQueryExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) SymbolCatalog.CompoundAssignSymbol)) != null) 
				return SolveQueryList(((Compound) exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Matches the first argument as the assignment target. For each resulting frame, label 14
		/// checks the remaining arguments with BindSingleQuery. An empty argument list fails.
		/// </summary>
		public Flowable SolveQueryList(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
				return SolveQueryHead(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 14, new object[] {exp.cdr, env, globals}));
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Succeeds only when exactly one element remains, binding it to Value. Zero, two or more
		/// remaining elements yield the empty stream.
		/// </summary>
		public Flowable BindSingleQuery(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil) {
				cframe = cframe.addBinding(new Binding(SymbolCatalog.ValueSymbol, (Flowable) exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// The assignment target must be a DotAtom; its arguments go to BindQueryPairs.
		/// </summary>
		public Flowable SolveQueryHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) SymbolCatalog.DotAtomSymbol)) != null) 
				return BindQueryPairs(((Compound) exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Requires exactly two elements: the first is bound to X and the second to Y. For example,
		/// (DotAtom a b) binds X=a and Y=b, while (DotAtom a b c) fails.
		/// </summary>
		public Flowable BindQueryPairs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 2) {
				cframe = cframe.addBinding(new Binding(SymbolCatalog.XSymbol, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolCatalog.YSymbol, (Flowable) exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Entry for clause 3. It has the same shape test as SolveQueryHead, but applies it to the
		/// whole expression rather than to an assignment target.
		/// </summary>
		public Flowable SolveAlternativeQuery(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) SymbolCatalog.DotAtomSymbol)) != null) 
				return BindQueryPairList(((Compound) exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Same two-element binding as BindQueryPairs, here for clause 3.
		/// </summary>
		public Flowable BindQueryPairList(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 2) {
				cframe = cframe.addBinding(new Binding(SymbolCatalog.XSymbol, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolCatalog.YSymbol, (Flowable) exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// The definitions run in order because each uses earlier ones. ComponentRef is
		/// DotAtom(This, Component), and FinalComponentName is AstToString of ResArrow(Component).
		/// GridColumnName and DataColumnName append UltraGridColumnKey or UltraDataColumnKey, then
		/// NumberToString(Index), to FinalComponentName. DataModeValue reads the DataModeKey design
		/// property of ComponentRef. DataTypeValue comes from GenerateCsharp via ifmethod label 100
		/// or 99. For example, with Index bound to 3, GridColumnName is FinalComponentName,
		/// UltraGridColumnKey and "3" joined.
		/// </summary>
		public Flowable ApplyMainRule(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(SymbolCatalog.ComponentRefSymbol, env.lookupVariable(SymbolCatalog.DotAtomSymbol).apply(env.lookupVariable(SymbolCatalog.ThisSymbol).crossCons(env.lookupVariable(SymbolCatalog.ComponentSymbol).crossCons(Compound.nil)), (Flowable) null, globals))).forceAllSolutions();
			((Sexp) env.defineVariable(SymbolCatalog.FinalComponentNameSymbol, env.lookupVariable(SymbolCatalog.AstToStringSymbol).apply(env.lookupVariable(SymbolCatalog.ResArrowSymbol).apply(env.lookupVariable(SymbolCatalog.ComponentSymbol).crossCons(Compound.nil), (Flowable) null, globals).crossCons(Compound.nil), (Flowable) null, globals))).forceAllSolutions();
			((Sexp) env.defineVariable(SymbolCatalog.GridColumnNameSymbol, env.lookupVariable(SymbolCatalog.StringAppendSymbol).apply(env.lookupVariable(SymbolCatalog.FinalComponentNameSymbol).crossCons(((Sexp) ConstantValues.UltraGridColumnKey).crossCons(env.lookupVariable(SymbolCatalog.NumberToStringSymbol).apply(env.lookupVariable(SymbolCatalog.IndexSymbol).crossCons(Compound.nil), (Flowable) null, globals).crossCons(Compound.nil))), (Flowable) null, globals))).forceAllSolutions();
			((Sexp) env.defineVariable(SymbolCatalog.DataColumnNameSymbol, env.lookupVariable(SymbolCatalog.StringAppendSymbol).apply(env.lookupVariable(SymbolCatalog.FinalComponentNameSymbol).crossCons(((Sexp) ConstantValues.UltraDataColumnKey).crossCons(env.lookupVariable(SymbolCatalog.NumberToStringSymbol).apply(env.lookupVariable(SymbolCatalog.IndexSymbol).crossCons(Compound.nil), (Flowable) null, globals).crossCons(Compound.nil))), (Flowable) null, globals))).forceAllSolutions();
			((Sexp) env.defineVariable(SymbolCatalog.DataModeValueSymbol, env.lookupVariable(SymbolCatalog.GetDesignPropertyValueSymbol).apply(env.lookupVariable(SymbolCatalog.ComponentRefSymbol).crossCons(((Sexp) ConstantValues.DataModeKey).crossCons(Compound.nil)), (Flowable) null, globals))).forceAllSolutions();
			((Sexp) env.defineVariable(SymbolCatalog.DataTypeValueSymbol, env.lookupVariable(SymbolCatalog.GenerateCsharpSymbol).flatmap(new ifinternalfunction(100, 99, this, env, globals)))).forceAllSolutions();
			// Seq receives the grid-column assignment first, followed by whatever the data-mode
			// test contributes.
			Flowable seq = env.lookupVariable(SymbolCatalog.SeqSymbol);
			Flowable assign = env.lookupVariable(SymbolCatalog.AssignSymbol);
			Flowable dot = env.lookupVariable(SymbolCatalog.DotSymbol);
			// column is Dot(ResArrow(This), Id(GridColumnName)), the grid column member reached
			// from the converted owner.
			Flowable column = env.lookupVariable(SymbolCatalog.DotSymbol).apply(env.lookupVariable(SymbolCatalog.ResArrowSymbol).apply(env.lookupVariable(SymbolCatalog.ThisSymbol).crossCons(Compound.nil), (Flowable) null, globals).crossCons(env.lookupVariable(SymbolCatalog.IdSymbol).apply(env.lookupVariable(SymbolCatalog.GridColumnNameSymbol).crossCons(Compound.nil), (Flowable) null, globals).crossCons(Compound.nil)), (Flowable) null, globals);
			Flowable id = env.lookupVariable(SymbolCatalog.IdSymbol);
			// Same cached DataTypeKey argument list as in TryMatchClauses.
			Compound entry = ConstantValues.MappingEntry034;
			if (entry == null) {
				entry = new Compound((Sexp) ConstantValues.DataTypeKey, Compound.nil);
				ConstantValues.MappingEntry034 = entry;
			}
			// The first statement assigns Funcall(Id(DataTypeValue), GetGridDataType(Value)) to
			// the DataTypeKey member of column. The result of TestPremiseSolvable then picks
			// between ifmethod label 102, which builds the same assignment on the DataColumnName
			// member, and label 101, which yields Compound.nil. That choice is appended after the
			// first statement.
			return seq.apply(assign.apply(dot.apply(column.crossCons(id.apply(entry, (Flowable) null, globals).crossCons(Compound.nil)), (Flowable) null, globals).crossCons(env.lookupVariable(SymbolCatalog.FuncallSymbol).apply(env.lookupVariable(SymbolCatalog.IdSymbol).apply(env.lookupVariable(SymbolCatalog.DataTypeValueSymbol).crossCons(Compound.nil), (Flowable) null, globals).crossCons(env.lookupVariable(SymbolCatalog.GetGridDataTypeSymbol).apply(env.lookupVariable(SymbolCatalog.ValueSymbol).crossCons(Compound.nil), (Flowable) null, globals).crossCons(Compound.nil)), (Flowable) null, globals).crossCons(Compound.nil)), (Flowable) null, globals).crossCons(TestPremiseSolvable(env, globals).flatmap(new ifinternalfunction(102, 101, this, env, globals)).crossAppend(Compound.nil)), (Flowable) null, globals);
		}
		/// <summary>
		/// Returns TRUE when the first DataModeValue equals ConstantValues.OneValue or TwoValue,
		/// and FALSE otherwise. It asks only whether any solution exists, not what it is.
		/// </summary>
		public Flowable TestPremiseSolvable(Environment env, Globals globals)
		{
			// The first value of DataModeValue, defined earlier in ApplyMainRule, is the term
			// tested.
			Sexp f = env.lookupVariable(SymbolCatalog.DataModeValueSymbol).getHead();
			Frame cframe = PairFrame.nil;
			if (SolveWithFrame(f, cframe, env, globals) != KStream.theEmptyStream) 
				return Globals.TRUE;
			else
				return Globals.FALSE;
		}
		/// <summary>
		/// Joins two equality tests as alternatives: RejectNilSentinel is run directly, and
		/// RejectFalseSentinel is wrapped in a GenericPromise for label 13. interleave merges their
		/// solutions, and lframe keeps the original frame for the promised branch.
		/// </summary>
		public Flowable SolveWithFrame(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame lframe = cframe;
			Flowable res = null;
			res = RejectNilSentinel(exp, cframe, env, globals);
			return res.interleave(new GenericPromise(this, 13, new object[] {exp, lframe, env, globals}));
		}
		/// <summary>
		/// Keeps the frame only if exp is equalp to TwoValue; otherwise it returns the empty
		/// stream.
		/// </summary>
		public Flowable RejectFalseSentinel(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!exp.equalp((Sexp) ConstantValues.TwoValue))
				return KStream.theEmptyStream;
			return cframe;
		}
		/// <summary>
		/// Keeps the frame only if exp is equalp to OneValue; otherwise it returns the empty
		/// stream.
		/// </summary>
		public Flowable RejectNilSentinel(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!exp.equalp((Sexp) ConstantValues.OneValue))
				return KStream.theEmptyStream;
			return cframe;
		}
		/// <summary>
		/// Filter value for clause 2: IsDesignMode, looked up in the environment extended by the
		/// candidate frame. Label 12 treats FALSE as rejection.
		/// </summary>
		public Flowable GetRuleResult(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.IsDesignModeSymbol);
		}
		/// <summary>
		/// Entry for clause 2; it delegates directly to SolveRuleExpression.
		/// </summary>
		public Flowable SolveRuleBody(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return SolveRuleExpression(exp, cframe, env, globals);
		}
		/// <summary>
		/// The term must have the CompoundAssign functor.
		/// </summary>
		public Flowable SolveRuleExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) SymbolCatalog.CompoundAssignSymbol)) != null) 
				return SolveRuleList(((Compound) exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Matches the first argument through SolveRuleItem, then label 10 requires exactly one
		/// remaining argument and binds it to Value.
		/// </summary>
		public Flowable SolveRuleList(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
				return SolveRuleItem(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 10, new object[] {exp.cdr, env, globals}));
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Same rule as BindSingleQuery: exactly one element, bound to Value.
		/// </summary>
		public Flowable BindRuleSingle(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil) {
				cframe = cframe.addBinding(new Binding(SymbolCatalog.ValueSymbol, (Flowable) exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// The assignment target must be a DotAtom.
		/// </summary>
		public Flowable SolveRuleItem(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) SymbolCatalog.DotAtomSymbol)) != null) 
				return SolveRuleItemList(((Compound) exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// The first element is the Call checked by SolveRuleTerm. Label 9 binds the single
		/// remaining element to DataType.
		/// </summary>
		public Flowable SolveRuleItemList(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
				return SolveRuleTerm(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 9, new object[] {exp.cdr, env, globals}));
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Exactly one element, bound to DataType; any other count fails.
		/// </summary>
		public Flowable BindRuleVariable(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil) {
				cframe = cframe.addBinding(new Binding(SymbolCatalog.DataTypeSymbol, (Flowable) exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// This element must have the Call functor.
		/// </summary>
		public Flowable SolveRuleTerm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) SymbolCatalog.CallSymbol)) != null) 
				return SolveRuleTermList(((Compound) exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// The first element of the Call is the collection access checked by SolveRuleGoal. Label 8
		/// requires exactly one more element, the ParamList.
		/// </summary>
		public Flowable SolveRuleTermList(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
				return SolveRuleGoal(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 8, new object[] {exp.cdr, env, globals}));
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Passes the sole remaining element to SolveRuleTermHead; a missing or extra element
		/// fails.
		/// </summary>
		public Flowable CheckRuleSingle(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
				return SolveRuleTermHead(exp.car, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Requires the ParamList functor.
		/// </summary>
		public Flowable SolveRuleTermHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) SymbolCatalog.ParamListSymbol)) != null) 
				return BindRuleAtom(((Compound) exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// A ParamList with exactly one element binds it to Index; zero or several elements fail.
		/// </summary>
		public Flowable BindRuleAtom(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil) {
				cframe = cframe.addBinding(new Binding(SymbolCatalog.IndexSymbol, (Flowable) exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// The collection access must be a DotAtom. Its first element goes to SolveRuleGoalItem,
		/// and label 7 requires its only other element to be Identifier ItemKey.
		/// </summary>
		public Flowable SolveRuleGoal(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) SymbolCatalog.DotAtomSymbol)) != null) 
				return SolveRuleGoalList(((Compound) exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		public Flowable SolveRuleGoalList(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
				return SolveRuleGoalItem(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 7, new object[] {exp.cdr, env, globals}));
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Exactly one remaining element, which is checked against the ItemKey identifier.
		/// </summary>
		public Flowable CheckRuleGoalSingle(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
				return SolveRuleGoalHead(exp.car, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Requires the Identifier functor.
		/// </summary>
		public Flowable SolveRuleGoalHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) SymbolCatalog.IdentifierSymbol)) != null) 
				return CheckNonAtomRule(((Compound) exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Succeeds only for a one-element Identifier equal to ItemKey. It binds nothing and
		/// returns the frame unchanged.
		/// </summary>
		public Flowable CheckNonAtomRule(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp((Sexp) ConstantValues.ItemKey))
				return cframe;
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// The next level down must also be a DotAtom. Its first element goes to SolveRuleGoalAtom,
		/// and label 6 checks the rest for the ColumnsKey identifier.
		/// </summary>
		public Flowable SolveRuleGoalItem(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) SymbolCatalog.DotAtomSymbol)) != null) 
				return SolveRuleGoalItemList(((Compound) exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		public Flowable SolveRuleGoalItemList(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
				return SolveRuleGoalAtom(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 6, new object[] {exp.cdr, env, globals}));
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Exactly one remaining element, which is passed to SolveRuleGoalTerm.
		/// </summary>
		public Flowable CheckRuleGoalSingleAtom(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
				return SolveRuleGoalTerm(exp.car, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		public Flowable SolveRuleGoalTerm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) SymbolCatalog.IdentifierSymbol)) != null) 
				return CheckRuleGoalTermAtom(((Compound) exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Succeeds only for a one-element Identifier equal to ColumnsKey, returning the frame
		/// unchanged.
		/// </summary>
		public Flowable CheckRuleGoalTermAtom(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp((Sexp) ConstantValues.ColumnsKey))
				return cframe;
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// The innermost term must be a DotAtom.
		/// </summary>
		public Flowable SolveRuleGoalAtom(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) SymbolCatalog.DotAtomSymbol)) != null) 
				return BindRuleGoalPair(((Compound) exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Exactly two elements: the first is bound to This and the second to Component. This is
		/// the only place clause 2 binds the owning object and the component.
		/// </summary>
		public Flowable BindRuleGoalPair(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 2) {
				cframe = cframe.addBinding(new Binding(SymbolCatalog.ThisSymbol, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolCatalog.ComponentSymbol, (Flowable) exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Defines ComponentRef, FinalComponentName and GridColumnName the same way ApplyMainRule
		/// does. It defines no DataColumnName, DataModeValue or DataTypeValue. The result is the
		/// member access alone, with no assignment.
		/// </summary>
		public Flowable ApplySubRule(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(SymbolCatalog.ComponentRefSymbol, env.lookupVariable(SymbolCatalog.DotAtomSymbol).apply(env.lookupVariable(SymbolCatalog.ThisSymbol).crossCons(env.lookupVariable(SymbolCatalog.ComponentSymbol).crossCons(Compound.nil)), (Flowable) null, globals))).forceAllSolutions();
			((Sexp) env.defineVariable(SymbolCatalog.FinalComponentNameSymbol, env.lookupVariable(SymbolCatalog.AstToStringSymbol).apply(env.lookupVariable(SymbolCatalog.ResArrowSymbol).apply(env.lookupVariable(SymbolCatalog.ComponentSymbol).crossCons(Compound.nil), (Flowable) null, globals).crossCons(Compound.nil), (Flowable) null, globals))).forceAllSolutions();
			((Sexp) env.defineVariable(SymbolCatalog.GridColumnNameSymbol, env.lookupVariable(SymbolCatalog.StringAppendSymbol).apply(env.lookupVariable(SymbolCatalog.FinalComponentNameSymbol).crossCons(((Sexp) ConstantValues.UltraGridColumnKey).crossCons(env.lookupVariable(SymbolCatalog.NumberToStringSymbol).apply(env.lookupVariable(SymbolCatalog.IndexSymbol).crossCons(Compound.nil), (Flowable) null, globals).crossCons(Compound.nil))), (Flowable) null, globals))).forceAllSolutions();
			Flowable dot = env.lookupVariable(SymbolCatalog.DotSymbol);
			// column is Dot(ResArrow(This), Id(GridColumnName)), as in ApplyMainRule.
			Flowable column = env.lookupVariable(SymbolCatalog.DotSymbol).apply(env.lookupVariable(SymbolCatalog.ResArrowSymbol).apply(env.lookupVariable(SymbolCatalog.ThisSymbol).crossCons(Compound.nil), (Flowable) null, globals).crossCons(env.lookupVariable(SymbolCatalog.IdSymbol).apply(env.lookupVariable(SymbolCatalog.GridColumnNameSymbol).crossCons(Compound.nil), (Flowable) null, globals).crossCons(Compound.nil)), (Flowable) null, globals);
			Flowable id = env.lookupVariable(SymbolCatalog.IdSymbol);
			Compound entry = ConstantValues.MappingEntry034;
			if (entry == null) {
				entry = new Compound((Sexp) ConstantValues.DataTypeKey, Compound.nil);
				ConstantValues.MappingEntry034 = entry;
			}
			// Returns Dot(column, Id(DataTypeKey)), using the cached argument list.
			return dot.apply(column.crossCons(id.apply(entry, (Flowable) null, globals).crossCons(Compound.nil)), (Flowable) null, globals);
		}
		/// <summary>
		/// Same lookup as GetRuleResult, used by label 5 to filter clause 1.
		/// </summary>
		public Flowable GetSubRuleResult(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.IsDesignModeSymbol);
		}
		/// <summary>
		/// Entry for clause 1; it delegates directly to SolveGoalExpression.
		/// </summary>
		public Flowable SolveGoal(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return SolveGoalExpression(exp, cframe, env, globals);
		}
		/// <summary>
		/// The whole expression must be a DotAtom.
		/// </summary>
		public Flowable SolveGoalExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) SymbolCatalog.DotAtomSymbol)) != null) 
				return SolveGoalSequence(((Compound) exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Matches the first element as the Call through SolveGoalItem. Label 3 then binds the
		/// single remaining element to DataType.
		/// </summary>
		public Flowable SolveGoalSequence(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
				return SolveGoalItem(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 3, new object[] {exp.cdr, env, globals}));
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Exactly one element, bound to DataType.
		/// </summary>
		public Flowable BindGoalSingle(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil) {
				cframe = cframe.addBinding(new Binding(SymbolCatalog.DataTypeSymbol, (Flowable) exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// The first element must have the Call functor.
		/// </summary>
		public Flowable SolveGoalItem(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) SymbolCatalog.CallSymbol)) != null) 
				return SolveGoalSequenceTail(((Compound) exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Matches the Call's first element through SolveFirstGoal. Label 2 then requires exactly
		/// one more element, the ParamList.
		/// </summary>
		public Flowable SolveGoalSequenceTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
				return SolveFirstGoal(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 2, new object[] {exp.cdr, env, globals}));
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Passes the sole remaining element to SolveGoalHead.
		/// </summary>
		public Flowable CheckGoalSingle(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
				return SolveGoalHead(exp.car, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Requires the ParamList functor.
		/// </summary>
		public Flowable SolveGoalHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) SymbolCatalog.ParamListSymbol)) != null) 
				return BindGoalVariable(((Compound) exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Exactly one parameter, bound to Index.
		/// </summary>
		public Flowable BindGoalVariable(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil) {
				cframe = cframe.addBinding(new Binding(SymbolCatalog.IndexSymbol, (Flowable) exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// The called expression must be a DotAtom.
		/// </summary>
		public Flowable SolveFirstGoal(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) SymbolCatalog.DotAtomSymbol)) != null) 
				return SolveFirstGoalTail(((Compound) exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Matches the first element through SolveGoalFirstAlternative. Label 1 then checks that
		/// the only remaining element is Identifier ItemKey.
		/// </summary>
		public Flowable SolveFirstGoalTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
				return SolveGoalFirstAlternative(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 1, new object[] {exp.cdr, env, globals}));
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Passes the sole remaining element to SolveGoalAlternative.
		/// </summary>
		public Flowable CheckGoalSingleNonNil(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
				return SolveGoalAlternative(exp.car, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Requires the Identifier functor.
		/// </summary>
		public Flowable SolveGoalAlternative(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) SymbolCatalog.IdentifierSymbol)) != null) 
				return CheckGoalAtom(((Compound) exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Succeeds only for a one-element Identifier equal to ItemKey, binding nothing.
		/// </summary>
		public Flowable CheckGoalAtom(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp((Sexp) ConstantValues.ItemKey))
				return cframe;
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// The next level must be a DotAtom. Its first element goes to SolveGoalSecond, and label 0
		/// checks the rest for ColumnsKey.
		/// </summary>
		public Flowable SolveGoalFirstAlternative(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) SymbolCatalog.DotAtomSymbol)) != null) 
				return SolveGoalFirstAlternativeTail(((Compound) exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		public Flowable SolveGoalFirstAlternativeTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
				return SolveGoalSecond(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 0, new object[] {exp.cdr, env, globals}));
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Passes the sole remaining element to CheckGoalExpression.
		/// </summary>
		public Flowable CheckGoalFirst(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
				return CheckGoalExpression(exp.car, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Requires the Identifier functor.
		/// </summary>
		public Flowable CheckGoalExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) SymbolCatalog.IdentifierSymbol)) != null) 
				return CheckGoalTerminal(((Compound) exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Succeeds only for a one-element Identifier equal to ColumnsKey.
		/// </summary>
		public Flowable CheckGoalTerminal(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp((Sexp) ConstantValues.ColumnsKey))
				return cframe;
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// The innermost term must be a DotAtom.
		/// </summary>
		public Flowable SolveGoalSecond(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) SymbolCatalog.DotAtomSymbol)) != null) 
				return BindGoalPairs(((Compound) exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Exactly two elements, bound to This and Component; (DotAtom a) or (DotAtom a b c) fails.
		/// </summary>
		public Flowable BindGoalPairs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 2) {
				cframe = cframe.addBinding(new Binding(SymbolCatalog.ThisSymbol, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolCatalog.ComponentSymbol, (Flowable) exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Continuation dispatcher. flatmap calls it with each solution as arg, together with the
		/// state array captured when the continuation was created. Labels 0 to 3 serve clause 1, 6
		/// to 10 serve clause 2, 14 serves clause 4 and 13 serves the data-mode test. Labels 5 and
		/// 12 run the IsDesignMode filter, with 4 and 11 testing individual values. Every label
		/// except 4 and 11 treats arg as a Frame; an unlisted label returns null.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable result = null;
			Flowable res;
			switch (label) {
			case 14:
				result = BindSingleQuery((Compound) state[0], (Frame) (object) arg, (Environment) state[1], (Globals) state[2]);
				break;
			case 13:
				result = RejectFalseSentinel((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
				break;
			// An empty filter drops the frame, and a single value keeps the frame unless that
			// value is FALSE. With several values, label 11 tests each one and keeps one copy of
			// the frame per non-FALSE value. For example, values (TRUE FALSE TRUE) yield the frame
			// twice.
			case 12:
				res = GetRuleResult(((Environment) state[0]).adjoin((Frame) (object) arg), (Globals) state[1]);
				if (res == KStream.theEmptyStream) {
					result = KStream.theEmptyStream;
				} else if (res.isSingletonStream()) {
					if (res != Globals.FALSE)
						return arg;
					result = KStream.theEmptyStream;
				} else {
					return res.flatmap(new GenericInternalFunction(this, 11, new object[] {arg}));
				}
				break;
			// This drops the solution when the filter value is false, and otherwise yields the
			// frame held in the state.
			case 11:
				if (arg == Globals.FALSE)
					return KStream.theEmptyStream;
				result = (Flowable) state[0];
				break;
			case 10:
				result = BindRuleSingle((Compound) state[0], (Frame) (object) arg, (Environment) state[1], (Globals) state[2]);
				break;
			case 9:
				result = BindRuleVariable((Compound) state[0], (Frame) (object) arg, (Environment) state[1], (Globals) state[2]);
				break;
			case 8:
				result = CheckRuleSingle((Compound) state[0], (Frame) (object) arg, (Environment) state[1], (Globals) state[2]);
				break;
			case 7:
				result = CheckRuleGoalSingle((Compound) state[0], (Frame) (object) arg, (Environment) state[1], (Globals) state[2]);
				break;
			case 6:
				result = CheckRuleGoalSingleAtom((Compound) state[0], (Frame) (object) arg, (Environment) state[1], (Globals) state[2]);
				break;
			// Same filter as label 12, but for clause 1, using GetSubRuleResult and label 4.
			case 5:
				res = GetSubRuleResult(((Environment) state[0]).adjoin((Frame) (object) arg), (Globals) state[1]);
				if (res == KStream.theEmptyStream) {
					result = KStream.theEmptyStream;
				} else if (res.isSingletonStream()) {
					if (res != Globals.FALSE)
						return arg;
					result = KStream.theEmptyStream;
				} else {
					return res.flatmap(new GenericInternalFunction(this, 4, new object[] {arg}));
				}
				break;
			// Counterpart of label 11 for clause 1: state[0] holds the candidate frame.
			case 4:
				if (arg == Globals.FALSE)
					return KStream.theEmptyStream;
				result = (Flowable) state[0];
				break;
			case 3:
				result = BindGoalSingle((Compound) state[0], (Frame) (object) arg, (Environment) state[1], (Globals) state[2]);
				break;
			case 2:
				result = CheckGoalSingle((Compound) state[0], (Frame) (object) arg, (Environment) state[1], (Globals) state[2]);
				break;
			case 1:
				result = CheckGoalSingleNonNil((Compound) state[0], (Frame) (object) arg, (Environment) state[1], (Globals) state[2]);
				break;
			case 0:
				result = CheckGoalFirst((Compound) state[0], (Frame) (object) arg, (Environment) state[1], (Globals) state[2]);
				break;
			}
			return result;
		}
		/// <summary>
		/// Branch bodies for ifinternalfunction. Labels 103/104 (RunQueryBody) and 99/100
		/// (ApplyMainRule) return GetTypeKey or TypeofKey as the DataTypeValue. Labels 101/102
		/// supply the optional second statement in ApplyMainRule. An unlisted label returns null.
		/// </summary>
		public override Flowable ifmethod(int label, Environment env, Globals globals)
		{
			Flowable result = null;
			switch (label) {
			case 103:
				result = ConstantValues.GetTypeKey;
				break;
			case 104:
				result = ConstantValues.TypeofKey;
				break;
			case 101:
				result = Compound.nil;
				break;
			// Builds Assign(Dot(Dot(ResArrow(This), Id(DataColumnName)), Id(DataTypeKey)),
			// Funcall(Id(DataTypeValue), GetGridDataType(Value))). This is the same right-hand
			// expression as the grid-column statement, aimed at the data column.
			case 102:
				Flowable assign = env.lookupVariable(SymbolCatalog.AssignSymbol);
				Flowable dot = env.lookupVariable(SymbolCatalog.DotSymbol);
				Flowable column = env.lookupVariable(SymbolCatalog.DotSymbol).apply(env.lookupVariable(SymbolCatalog.ResArrowSymbol).apply(env.lookupVariable(SymbolCatalog.ThisSymbol).crossCons(Compound.nil), (Flowable) null, globals).crossCons(env.lookupVariable(SymbolCatalog.IdSymbol).apply(env.lookupVariable(SymbolCatalog.DataColumnNameSymbol).crossCons(Compound.nil), (Flowable) null, globals).crossCons(Compound.nil)), (Flowable) null, globals);
				Flowable id = env.lookupVariable(SymbolCatalog.IdSymbol);
				// Same cached DataTypeKey argument list as in the other builders.
				Compound entry = ConstantValues.MappingEntry034;
				if (entry == null) {
					entry = new Compound((Sexp) ConstantValues.DataTypeKey, Compound.nil);
					ConstantValues.MappingEntry034 = entry;
				}
				result = assign.apply(dot.apply(column.crossCons(id.apply(entry, (Flowable) null, globals).crossCons(Compound.nil)), (Flowable) null, globals).crossCons(env.lookupVariable(SymbolCatalog.FuncallSymbol).apply(env.lookupVariable(SymbolCatalog.IdSymbol).apply(env.lookupVariable(SymbolCatalog.DataTypeValueSymbol).crossCons(Compound.nil), (Flowable) null, globals).crossCons(env.lookupVariable(SymbolCatalog.GetGridDataTypeSymbol).apply(env.lookupVariable(SymbolCatalog.ValueSymbol).crossCons(Compound.nil), (Flowable) null, globals).crossCons(Compound.nil)), (Flowable) null, globals).crossCons(Compound.nil)), (Flowable) null, globals);
				break;
			case 99:
				result = ConstantValues.GetTypeKey;
				break;
			case 100:
				result = ConstantValues.TypeofKey;
				break;
			}
			return result;
		}
	}
}
