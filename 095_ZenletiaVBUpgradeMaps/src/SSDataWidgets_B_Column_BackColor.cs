/*
 * Rewrites one expression tree into a grid-cell form, or logs it as not upgraded, by matching it
 * against two nested patterns and evaluating a replacement. apply binds the call argument to
 * ExpressionSymbol. EvaluateClauses then tries the access-only pattern (EvaluateBranchTail), then
 * the assignment pattern (FlatmapExpressionTail), then a fallback that logs through
 * LogWasNotUpgradedSymbol. Each pattern is a chain of Skip…Head methods that test a head symbol
 * and Map… methods that match the first operand. The remaining operands go through flatmap to a
 * numbered continuation, which call dispatches to a Bind…, Match… or Check… step that adds
 * bindings to a frame. The winning frame is adjoined to the environment, a Run… method defines
 * derived names there in a fixed order, and the value of IsDesignModeSymbol selects an ifmethod
 * branch that builds the replacement or logs.
 */
using System;

namespace Zenletia.VBUpgrade.Maps
{
	/// <summary>
	/// A callable closure atom that holds the whole match-and-rewrite logic for one argument. It
	/// declares no fields of its own: everything a call needs travels in the Environment, Frame and
	/// Globals arguments passed from method to method, and in the environment handed to the base
	/// constructor. The runtime helpers resume work through two overrides: call for pattern
	/// continuations and ifmethod for the branches chosen after IsDesignModeSymbol is evaluated.
	/// </summary>
	[Serializable()]
	public class SSDataWidgets_B_Column_BackColor : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
{
			/// <summary>
			/// Hands the defining environment to ClosureAtom. apply later reads it through the
			/// inherited env member as the parent scope for matching the call arguments.
			/// </summary>
			public SSDataWidgets_B_Column_BackColor(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : base(env) { }
			/// <summary>
			/// Entry point when this closure is applied. mmpat matches args against the
			/// ExpressionSymbol pattern in the captured environment and returns a new environment
			/// that holds the binding. EvaluateClauses does all the remaining work, and its stream
			/// is returned unchanged. The caller therefore gets one of three things: the result of
			/// a rewrite branch, the result of a log call, or Compound.nil.
			/// </summary>
			public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		Zenletia.Kablok.Runtime.evaluator.environments.Environment callEnv = null;
		// EvaluateClauses reads ExpressionSymbol from this matched environment rather than from
		// the captured one, so the binding made here is what every clause sees.
		callEnv = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.ExpressionSymbol,args, env);
		// The environment is passed on with globals, and no frame yet. Each clause builds its own
		// frame from PairFrame.nil.
		return EvaluateClauses(callEnv, globals);
		}

		/// <summary>
		/// Tries three clauses in a fixed order and runs the body of the first one that matches. A
		/// matcher returns either frames or the singleton KStream.theEmptyStream. The test uses
		/// ReferenceEquals, so only that exact object counts as "no match". For example, an
		/// expression headed by CompoundAssignSymbol fails SkipIfHead at once, because the first
		/// clause wants DotAtomSymbol at the top. The second clause then gets its turn. Moving the
		/// clauses around changes which body runs whenever more than one pattern could apply.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateClauses(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		// getHead takes the first element of the value bound to ExpressionSymbol. That element is
		// the tree both pattern clauses walk.
		Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.ExpressionSymbol).getHead();
		// Holds each clause's match result in turn, so that after the reference test the matched
		// frame can be read back from it.
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable throwaway = null;
		// Both pattern clauses start from this same empty frame. Every binding a clause relies on
		// is added by its own steps.
		Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
		// First clause, the access-only pattern. It ends in a trailing member that is bound to
		// BackColorSymbol, with no assigned value.
		if (!ReferenceEquals((throwaway = EvaluateBranchTail(exp, cframe, env, globals)),Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
			// Only the first frame of the stream is adjoined, and any further frames are not used.
			// Adjoining exposes ThisSymbol, ComponentSymbol, IndexSymbol, BackColorSymbol and
			// ExpressionSymbol by name. RunSecondPipeline depends on that.
			env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) throwaway.getHead());
			// Defines the derived names and returns either the member access chain or a log call.
			return RunSecondPipeline(env, globals);
		}  else 
		if (!ReferenceEquals((throwaway = FlatmapExpressionTail(exp, cframe, env, globals)),Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
			// Second clause, the assignment pattern. Its frame has the same five bindings as the
			// first clause, plus ValueSymbol for the assigned right-hand side.
			env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) throwaway.getHead());
			// Same steps as the first clause's body, except that the chosen branch wraps the
			// access chain in AssignSymbol with the converted value.
			return RunDefinedPipeline(env, globals);
		}  else 
		if (!ReferenceEquals((throwaway = ReturnFrame(exp, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)),Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
			// Fallback. ReturnFrame returns the frame it is given, so this test does not look at
			// exp. It compares PairFrame.nil with theEmptyStream by reference, and the branch runs
			// only when they are different objects.
			env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) throwaway.getHead());
			// Logs the untouched input. LogWasNotUpgradedSymbol receives the list (BackColorKey,
			// value of ExpressionSymbol). crossCons builds that list from the right, ending in
			// Compound.nil. This passes the full bound value, not the head taken into exp above.
			return env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.LogWasNotUpgradedSymbol).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.ConstantValues.BackColorKey).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.ExpressionSymbol)).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}  else 
		{
			// Reached only when all three tests see theEmptyStream. The result is Compound.nil,
			// the empty list.
			throwaway = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
		}}

/// <summary>
/// Returns cframe unchanged and ignores expr, env and globals. Because EvaluateClauses passes
/// PairFrame.nil, the fallback clause adds no bindings to the environment it adjoins.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnFrame(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		return cframe;
		}

/// <summary>
/// Body for the assignment clause. It runs three defineVariable steps in env, in order, and forces
/// each one with forceAllSolutions so the value exists before the next step looks it up. First,
/// ComponentRefSymbol is set to DotAtomSymbol applied to (This, Component). Second,
/// FinalComponentNameSymbol is set to AstToStringSymbol of ResArrowSymbol applied to Component.
/// Third, GridColumnNameSymbol is set to StringAppendSymbol of (that name, UltraGridColumnKey,
/// NumberToStringSymbol of Index). For example, with name text N and Index 3, the column name is N,
/// then the key, then "3". Swapping the last two steps would look up FinalComponentNameSymbol
/// before it exists.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunDefinedPipeline(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.ComponentRefSymbol,((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.DotAtomSymbol)).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.ThisSymbol)).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.ComponentSymbol)).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals))).forceAllSolutions();
		((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.FinalComponentNameSymbol,((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.AstToStringSymbol)).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.ResArrowSymbol)).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.ComponentSymbol)).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals))).forceAllSolutions();
		((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.GridColumnNameSymbol,((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.StringAppendSymbol)).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.FinalComponentNameSymbol)).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.ConstantValues.UltraGridColumnKey)).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.NumberToStringSymbol)).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.IndexSymbol)).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals))).forceAllSolutions();
		// The value of IsDesignModeSymbol is flatmapped into an ifinternalfunction that carries
		// ifmethod labels 'B' and 'A'. 'B' builds the assignment and 'A' logs. This object, env
		// and globals go along with it, so the branch bodies can read the names defined just
		// above.
		return ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.IsDesignModeSymbol)).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction((int )((short )'B'),(int )((short )'A'), this, env, globals));
		}

		/// <summary>
		/// Entry of the assignment pattern. The full shape is
		/// CompoundAssignSymbol(DotAtomSymbol(CallSymbol(DotAtomSymbol(DotAtomSymbol(DotAtomSymbol(this,
		/// component), IdentifierSymbol(ColumnsKey)), IdentifierSymbol(ItemKey)),
		/// ParamListSymbol(index)), backColor), value). SkipFunctorHead checks the whole tree.
		/// Label 10 then binds the whole tree as ExpressionSymbol on each resulting frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FlatmapExpressionTail(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable throwaway = null;
		throwaway = SkipFunctorHead(exp, cframe, env, globals);
		// The state array is {exp, env, globals}, and call casts state[0], state[1] and state[2]
		// in that order. The array layout and the switch in call must stay in step. Here state[0]
		// is the whole tree, not a tail list.
		return throwaway.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 10, new object[] {exp, env, globals}));
		}

		/// <summary>
		/// Last step of the assignment pattern. It adds ExpressionSymbol bound to the complete
		/// matched tree and returns the extended frame. Once it is reached it does not fail, so a
		/// match up to here always yields a frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddExpressionBinding(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.ExpressionSymbol,exp));
		return cframe;
		}

		/// <summary>
		/// The outermost node must be headed by CompoundAssignSymbol. A null result from
		/// wfeFunctorCheckExpression means it is not, and the clause yields theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SkipFunctorHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.CompoundAssignSymbol))) != null) {
			// On success, the non-null result is treated as a compound whose cdr holds the
			// operands, that is, the assignment target followed by the value.
			return MapArgumentList(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
		} else {
		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}}

/// <summary>
/// Splits the assignment operands. The first operand must match SkipOperatorHead as the target, and
/// the rest go to label 9. For example, with operands (T V), T is matched here and (V) reaches
/// BindLastArgument. An empty operand list fails at once.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MapArgumentList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		if (!ReferenceEquals(exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
			// exp.cdr is stored in the continuation's state before the target is matched, so
			// BindLastArgument sees exactly the operands that follow the target.
			return SkipOperatorHead(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 9, new object[] {exp.cdr, env, globals}));
		} else {
		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}}

		/// <summary>
		/// Requires exactly one remaining operand. The test rejects both nil and a list with a
		/// second element. That operand is bound to ValueSymbol, and branch 'B' later converts it
		/// with FromOleColorSymbol. For example, (V) binds Value to V, while () or (V W) yields
		/// theEmptyStream and the assignment clause fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindLastArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		if (!(ReferenceEquals(exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || !ReferenceEquals(exp.cdr,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.ValueSymbol,exp.car));
			return cframe;
		}  else {
		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}}

		/// <summary>
		/// The assignment target must be a DotAtomSymbol node. Its operands, the called selector
		/// and the trailing member, go to MapOperandList.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SkipOperatorHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.DotAtomSymbol))) != null) {
			return MapOperandList(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
		} else {
		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}}

/// <summary>
/// The target's first operand must be a CallSymbol node, checked by SkipSelectorHead. Label 8 takes
/// whatever follows it.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MapOperandList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		if (!ReferenceEquals(exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
			return SkipSelectorHead(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 8, new object[] {exp.cdr, env, globals}));
		} else {
		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}}

/// <summary>
/// Exactly one member must follow the call node, and it is bound to BackColorSymbol. Only the shape
/// is checked: no test is made on the member's own content, so any single tree in that position is
/// accepted.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSecondArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		if (!(ReferenceEquals(exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || !ReferenceEquals(exp.cdr,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.BackColorSymbol,exp.car));
			return cframe;
		}  else {
		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}}

		/// <summary>
		/// The node must be headed by CallSymbol. Its operands, the called object followed by the
		/// argument list, go to MapSelectorList.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SkipSelectorHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.CallSymbol))) != null) {
			return MapSelectorList(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
		} else {
		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}}

/// <summary>
/// The called object must match SkipMarkerHead as a DotAtomSymbol node. The call's arguments are
/// stored for label 7, MatchFirstArgument.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MapSelectorList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		if (!ReferenceEquals(exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
			return SkipMarkerHead(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 7, new object[] {exp.cdr, env, globals}));
		} else {
		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}}

		/// <summary>
		/// The call must have exactly one argument, and that argument must be a ParamListSymbol
		/// node. Zero arguments, or two or more, yield theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		if (!(ReferenceEquals(exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || !ReferenceEquals(exp.cdr,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
		return SkipKeywordHead(exp.car, cframe, env, globals);
		}  else {
		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}}

		/// <summary>
		/// Accepts only a ParamListSymbol node and passes its items to BindKeywordArgument.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SkipKeywordHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.ParamListSymbol))) != null) {
			return BindKeywordArgument(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
		} else {
		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}}

/// <summary>
/// The parameter list must hold exactly one item, which is bound to IndexSymbol. RunDefinedPipeline
/// later turns it into text through NumberToStringSymbol when it builds GridColumnNameSymbol.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindKeywordArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		if (!(ReferenceEquals(exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || !ReferenceEquals(exp.cdr,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.IndexSymbol,exp.car));
			return cframe;
		}  else {
		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}}

		/// <summary>
		/// The called object must be a DotAtomSymbol node. Its operands go to MapMarkerList.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SkipMarkerHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.DotAtomSymbol))) != null) {
			return MapMarkerList(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
		} else {
		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}}

/// <summary>
/// The first operand is matched by SkipAssignHead as a further DotAtomSymbol node. Label 6 then
/// requires the remainder to be the single ItemKey identifier.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MapMarkerList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		if (!ReferenceEquals(exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
			return SkipAssignHead(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 6, new object[] {exp.cdr, env, globals}));
		} else {
		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}}

		/// <summary>
		/// Exactly one element must follow the inner DotAtomSymbol node, and it must be an
		/// IdentifierSymbol node checked by SkipQuoteHead.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleElement(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		if (!(ReferenceEquals(exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || !ReferenceEquals(exp.cdr,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
		return SkipQuoteHead(exp.car, cframe, env, globals);
		}  else {
		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}}

		/// <summary>
		/// Accepts only an IdentifierSymbol node and passes its payload to CheckQuotedEmpty.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SkipQuoteHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.IdentifierSymbol))) != null) {
			return CheckQuotedEmpty(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
		} else {
		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}}

/// <summary>
/// A filter that adds no binding. It passes the frame through unchanged only when the identifier
/// payload has exactly one element and that element is equalp to ItemKey. Any other length or value
/// yields theEmptyStream.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckQuotedEmpty(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		if (!((ReferenceEquals(exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || !ReferenceEquals(exp.cdr,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) || !exp.car.equalp(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.ConstantValues.ItemKey)))) {
		return cframe;
		}  else {
		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}}

		/// <summary>
		/// This level must also be a DotAtomSymbol node. Its operands go to MapAssignList.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SkipAssignHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.DotAtomSymbol))) != null) {
			return MapAssignList(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
		} else {
		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}}

/// <summary>
/// The first operand goes to SkipBodyHead, the innermost DotAtomSymbol pair. Label 5 checks that
/// the rest is the ColumnsKey identifier.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MapAssignList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		if (!ReferenceEquals(exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
			return SkipBodyHead(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 5, new object[] {exp.cdr, env, globals}));
		} else {
		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}}

		/// <summary>
		/// Exactly one element must follow the innermost pair, and it must be an IdentifierSymbol
		/// node checked by SkipLambdaHead.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPairedElement(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		if (!(ReferenceEquals(exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || !ReferenceEquals(exp.cdr,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
		return SkipLambdaHead(exp.car, cframe, env, globals);
		}  else {
		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}}

		/// <summary>
		/// Accepts only an IdentifierSymbol node and passes its payload to CheckLambdaShape.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SkipLambdaHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.IdentifierSymbol))) != null) {
			return CheckLambdaShape(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
		} else {
		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}}

/// <summary>
/// The same filter as CheckQuotedEmpty, but the single payload element must be equalp to
/// ColumnsKey. As a result, the assignment pattern expects ColumnsKey on the inner DotAtomSymbol
/// and ItemKey on the one that wraps it.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckLambdaShape(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		if (!((ReferenceEquals(exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || !ReferenceEquals(exp.cdr,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) || !exp.car.equalp(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.ConstantValues.ColumnsKey)))) {
		return cframe;
		}  else {
		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}}

		/// <summary>
		/// The innermost node must be headed by DotAtomSymbol. Its operands go to BindTwoArguments.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SkipBodyHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.DotAtomSymbol))) != null) {
			return BindTwoArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
		} else {
		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}}

/// <summary>
/// The innermost node must have exactly two operands. Here this is measured with Length, not the
/// nil and cdr tests used elsewhere. The first operand is bound to ThisSymbol and the second to
/// ComponentSymbol. For example, operands (a b) give This = a and Component = b, while (a) or (a b
/// c) yield theEmptyStream.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTwoArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		if (exp.Length() == 2) {
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.ThisSymbol,exp.car));
			// Stepping to the cdr moves to the second operand before car is read again for
			// ComponentSymbol.
			exp = exp.cdr;
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.ComponentSymbol,exp.car));
			exp = exp.cdr;
			return cframe;
		}  else {
		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}}

		/// <summary>
		/// Body for the access-only clause. It defines ComponentRefSymbol, FinalComponentNameSymbol
		/// and GridColumnNameSymbol from the same bindings, in the same order and with the same
		/// forceAllSolutions calls as RunDefinedPipeline. GridColumnNameSymbol therefore comes out
		/// the same for both clauses. The two methods differ only in the ifmethod labels they pass
		/// on.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunSecondPipeline(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.ComponentRefSymbol,((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.DotAtomSymbol)).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.ThisSymbol)).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.ComponentSymbol)).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals))).forceAllSolutions();
		((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.FinalComponentNameSymbol,((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.AstToStringSymbol)).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.ResArrowSymbol)).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.ComponentSymbol)).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals))).forceAllSolutions();
		((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.GridColumnNameSymbol,((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.StringAppendSymbol)).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.FinalComponentNameSymbol)).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.ConstantValues.UltraGridColumnKey)).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.NumberToStringSymbol)).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.IndexSymbol)).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals))).forceAllSolutions();
		// The value of IsDesignModeSymbol selects between label '@', which returns the DotSymbol
		// access chain with no assignment, and label '?', which logs the expression. No branch
		// here reads ValueSymbol, which this clause never binds.
		return ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.IsDesignModeSymbol)).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction((int )((short )'@'),(int )((short )'?'), this, env, globals));
		}

		/// <summary>
		/// Entry of the access-only pattern. The shape is
		/// DotAtomSymbol(CallSymbol(DotAtomSymbol(DotAtomSymbol(DotAtomSymbol(this, component),
		/// IdentifierSymbol(ColumnsKey)), IdentifierSymbol(ItemKey)), ParamListSymbol(index)),
		/// backColor). This is the assignment pattern's target without the CompoundAssignSymbol
		/// wrapper and the value. Label 4 binds the whole tree as ExpressionSymbol after SkipIfHead
		/// succeeds.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateBranchTail(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable throwaway = null;
		throwaway = SkipIfHead(exp, cframe, env, globals);
		// As in FlatmapExpressionTail, the state array holds the whole exp first, so call's case 4
		// casts state[0] to Sexp, not Compound.
		return throwaway.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 4, new object[] {exp, env, globals}));
		}

/// <summary>
/// Last step of the access-only pattern. It binds ExpressionSymbol to the whole tree so that branch
/// '?' can log it, and it does not fail.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindHeadExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.ExpressionSymbol,exp));
		return cframe;
		}

/// <summary>
/// The outermost node must be headed by DotAtomSymbol. An expression headed by any other symbol,
/// such as CompoundAssignSymbol, fails here and leaves the second clause to run.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SkipIfHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.DotAtomSymbol))) != null) {
			return MapIfBranches(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
		} else {
		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}}

		/// <summary>
		/// The first operand must be a CallSymbol node. Label 3 then requires exactly one trailing
		/// member after it.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MapIfBranches(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		if (!ReferenceEquals(exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
			return SkipThenHead(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, new object[] {exp.cdr, env, globals}));
		} else {
		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}}

/// <summary>
/// Binds the single trailing member to BackColorSymbol. Fewer or more members yield theEmptyStream,
/// and EvaluateClauses then tries the assignment pattern.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindIfPredicate(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		if (!(ReferenceEquals(exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || !ReferenceEquals(exp.cdr,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.BackColorSymbol,exp.car));
			return cframe;
		}  else {
		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}}

		/// <summary>
		/// Accepts only a CallSymbol node and passes the called object and the argument list to
		/// MapThenBranches.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SkipThenHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.CallSymbol))) != null) {
			return MapThenBranches(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
		} else {
		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}}

/// <summary>
/// The called object goes through SkipCondHead. The argument list is stored for label 2,
/// MatchElseElement.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MapThenBranches(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		if (!ReferenceEquals(exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
			return SkipCondHead(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, new object[] {exp.cdr, env, globals}));
		} else {
		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}}

		/// <summary>
		/// The call must have exactly one argument, and it must be a ParamListSymbol node. This
		/// mirrors MatchFirstArgument in the assignment pattern.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchElseElement(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		if (!(ReferenceEquals(exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || !ReferenceEquals(exp.cdr,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
		return SkipElseHead(exp.car, cframe, env, globals);
		}  else {
		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}}

		/// <summary>
		/// Accepts only a ParamListSymbol node and passes its items to BindElseFrame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SkipElseHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.ParamListSymbol))) != null) {
			return BindElseFrame(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
		} else {
		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}}

/// <summary>
/// The parameter list must hold exactly one item, which is bound to IndexSymbol for the column name
/// built in RunSecondPipeline.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindElseFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		if (!(ReferenceEquals(exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || !ReferenceEquals(exp.cdr,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.IndexSymbol,exp.car));
			return cframe;
		}  else {
		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}}

		/// <summary>
		/// The called object must be a DotAtomSymbol node. Its operands go to MapCondClauses.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SkipCondHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.DotAtomSymbol))) != null) {
			return MapCondClauses(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
		} else {
		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}}

/// <summary>
/// The first operand goes to SkipUnlessHead. Label 1 requires the remainder to be the ItemKey
/// identifier.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MapCondClauses(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		if (!ReferenceEquals(exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
			return SkipUnlessHead(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object[] {exp.cdr, env, globals}));
		} else {
		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}}

		/// <summary>
		/// Exactly one element must follow the inner DotAtomSymbol node, and it must be an
		/// IdentifierSymbol node checked by SkipWhenHead.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCondClause(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		if (!(ReferenceEquals(exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || !ReferenceEquals(exp.cdr,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
		return SkipWhenHead(exp.car, cframe, env, globals);
		}  else {
		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}}

		/// <summary>
		/// Accepts only an IdentifierSymbol node and passes its payload to CheckWhenShape.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SkipWhenHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.IdentifierSymbol))) != null) {
			return CheckWhenShape(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
		} else {
		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}}

/// <summary>
/// A filter with no binding. The payload must be exactly one element, equalp to ItemKey. This is
/// the same test as CheckQuotedEmpty in the assignment pattern.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckWhenShape(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		if (!((ReferenceEquals(exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || !ReferenceEquals(exp.cdr,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) || !exp.car.equalp(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.ConstantValues.ItemKey)))) {
		return cframe;
		}  else {
		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}}

		/// <summary>
		/// This level must be a DotAtomSymbol node. Its operands go to MapUnlessClauses.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SkipUnlessHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.DotAtomSymbol))) != null) {
			return MapUnlessClauses(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
		} else {
		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}}

/// <summary>
/// The first operand goes to SkipDefineHead, the innermost pair. Label 0 requires the rest to be
/// the ColumnsKey identifier.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MapUnlessClauses(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		if (!ReferenceEquals(exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
			return SkipDefineHead(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[] {exp.cdr, env, globals}));
		} else {
		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}}

		/// <summary>
		/// Exactly one element must follow the innermost pair, and it must be an IdentifierSymbol
		/// node checked by SkipBeginHead.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBeginElement(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		if (!(ReferenceEquals(exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || !ReferenceEquals(exp.cdr,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
		return SkipBeginHead(exp.car, cframe, env, globals);
		}  else {
		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}}

		/// <summary>
		/// Accepts only an IdentifierSymbol node and passes its payload to CheckBeginShape.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SkipBeginHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.IdentifierSymbol))) != null) {
			return CheckBeginShape(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
		} else {
		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}}

/// <summary>
/// The single payload element must be equalp to ColumnsKey, otherwise theEmptyStream is returned.
/// This is the same test as CheckLambdaShape.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckBeginShape(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		if (!((ReferenceEquals(exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || !ReferenceEquals(exp.cdr,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) || !exp.car.equalp(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.ConstantValues.ColumnsKey)))) {
		return cframe;
		}  else {
		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}}

		/// <summary>
		/// The innermost node must be headed by DotAtomSymbol. Its operands go to BindDefineNames.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SkipDefineHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.DotAtomSymbol))) != null) {
			return BindDefineNames(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
		} else {
		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}}

/// <summary>
/// Exactly two operands: the first is bound to ThisSymbol and the second to ComponentSymbol. The
/// rule is the same as in BindTwoArguments, so the column name comes from the same pair in both
/// clauses.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindDefineNames(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
		if (exp.Length() == 2) {
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.ThisSymbol,exp.car));
			exp = exp.cdr;
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.ComponentSymbol,exp.car));
			exp = exp.cdr;
			return cframe;
		}  else {
		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}}

		/// <summary>
		/// Resumes a pattern after a flatmap. label names the next step and arg is a frame produced
		/// by the previous step. state is the array stored at the flatmap site: either a remaining
		/// operand list or the whole exp, followed by env and globals. Labels 0 to 4 belong to the
		/// access-only pattern and labels 5 to 10 to the assignment pattern. For a label with no
		/// case, resultado stays null.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {

		Zenletia.Kablok.Runtime.evaluator.streams.Flowable resultado = null;
		 switch (label) {
		// Final assignment step. state[0] is the whole tree, so it is cast to Sexp.
		case 10:
		resultado = AddExpressionBinding((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
		break;
		// Operands after the assignment target. They must be exactly the assigned value.
		case 9:
		resultado = BindLastArgument((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
		break;
		// Members after the target's call node. They must be the single member bound to
		// BackColorSymbol.
		case 8:
		resultado = BindSecondArgument((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
		break;
		// The call's argument list in the assignment pattern. It must be one ParamListSymbol node.
		case 7:
		resultado = MatchFirstArgument((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
		break;
		// The remainder after the second DotAtomSymbol level. It must be the ItemKey identifier.
		case 6:
		resultado = MatchSingleElement((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
		break;
		// The remainder after the innermost pair. It must be the ColumnsKey identifier.
		case 5:
		resultado = MatchPairedElement((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
		break;
		// Final access-only step. As in case 10, state[0] is the whole tree.
		case 4:
		resultado = BindHeadExpression((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
		break;
		// Members after the outer call node in the access-only pattern. There must be exactly one.
		case 3:
		resultado = BindIfPredicate((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
		break;
		// The call's argument list in the access-only pattern.
		case 2:
		resultado = MatchElseElement((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
		break;
		// The ItemKey check in the access-only pattern.
		case 1:
		resultado = MatchCondClause((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
		break;
		// The ColumnsKey check in the access-only pattern.
		case 0:
		resultado = MatchBeginElement((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
		break;
		}

		return resultado;
		}

		/// <summary>
		/// Branch bodies run after IsDesignModeSymbol is evaluated. The env here is the one passed
		/// to ifinternalfunction, which holds the frame bindings and the names defined by the Run…
		/// methods. All lookups below depend on those definitions having been made first. 'A' and
		/// '?' are the same log call, and 'B' and '@' share one DotSymbol access chain.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable ifmethod(int label, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {

		Zenletia.Kablok.Runtime.evaluator.streams.Flowable resultado = null;
		 switch (label) {
		// Same log call as the fallback clause: LogWasNotUpgradedSymbol with the list
		// (BackColorKey, value of ExpressionSymbol). It is reached from the assignment clause.
		case (int)'A':
		resultado = ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.LogWasNotUpgradedSymbol)).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.ConstantValues.BackColorKey)).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.ExpressionSymbol)).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		break;
		// Builds AssignSymbol applied to (target, FromOleColorSymbol of Value). The target is
		// three nested DotSymbol applications. ResArrowSymbol of This is combined with IdSymbol of
		// GridColumnNameSymbol, then with IdSymbol of the one-element list (CellAppearanceKey),
		// then with IdSymbol of (BackColorKey). MappingEntry057 and MappingEntry047 are built on
		// first use and stored in ConstantValues, so later calls reuse those same list objects.
		case (int)'B':
		resultado = ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.AssignSymbol)).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.DotSymbol)).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.DotSymbol)).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.DotSymbol)).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.ResArrowSymbol)).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.ThisSymbol)).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.IdSymbol)).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.GridColumnNameSymbol)).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.IdSymbol)).apply((Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.ConstantValues.MappingEntry057 == null ? Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.ConstantValues.MappingEntry057 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound( ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.ConstantValues.CellAppearanceKey)) , Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) : Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.ConstantValues.MappingEntry057), null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.IdSymbol)).apply((Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.ConstantValues.MappingEntry047 == null ? Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.ConstantValues.MappingEntry047 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound( ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.ConstantValues.BackColorKey)) , Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) : Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.ConstantValues.MappingEntry047), null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.FromOleColorSymbol)).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.ValueSymbol)).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		break;
		// The same log call as 'A', reached from the access-only clause.
		case (int)'?':
		resultado = ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.LogWasNotUpgradedSymbol)).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.ConstantValues.BackColorKey)).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.ExpressionSymbol)).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		break;
		// The same DotSymbol chain as 'B', returned as it is, with no AssignSymbol and no
		// FromOleColorSymbol. This suits the access-only clause, whose frame binds no ValueSymbol.
		// It shares the cached MappingEntry057 and MappingEntry047 lists with 'B'.
		case (int)'@':
		resultado = ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.DotSymbol)).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.DotSymbol)).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.DotSymbol)).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.ResArrowSymbol)).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.ThisSymbol)).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.IdSymbol)).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.GridColumnNameSymbol)).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.IdSymbol)).apply((Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.ConstantValues.MappingEntry057 == null ? Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.ConstantValues.MappingEntry057 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound( ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.ConstantValues.CellAppearanceKey)) , Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) : Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.ConstantValues.MappingEntry057), null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.IdSymbol)).apply((Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.ConstantValues.MappingEntry047 == null ? Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.ConstantValues.MappingEntry047 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound( ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.ConstantValues.BackColorKey)) , Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) : Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.ConstantValues.MappingEntry047), null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		break;
		}

		// resultado stays null for a label with no case.
		return resultado;
		}
		}
}
