/*
 * Rewrites expressions that read or assign a caption alignment into new target expressions, using
 * pattern matching over Kablok terms. apply binds the incoming term to ExpressionSymbol, and
 * SolveClauses then tries five shapes in a fixed order, keeping the first one whose match stream
 * is not empty. The five shapes are a read of a nested DotAtom/Call column path, a CompoundAssign
 * to that same path, a read through any two-part DotAtom, a CompoundAssign to such a DotAtom, and
 * a catch-all that logs the term as not upgraded. Each match descends the term through Unwrap,
 * ContinueRest and Bind helpers: the first part of a node is matched directly, and the rest of its
 * argument list goes to a numbered continuation that call dispatches, so one frame gathers every
 * binding. The column cases then branch on IsDesignMode through labels that ifmethod evaluates.
 */
namespace Zenletia.VBUpgrade.Maps{

using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.utils;

/// <summary>
/// Closure atom run by the Kablok evaluator; all helper methods receive the term fragment, frame,
/// environment and globals as arguments, and the only state they share is the captured environment
/// plus the lazily cached MappingEntry lists in ConstantValues.
/// </summary>
[Serializable()]
public class SSDataWidgets_B_Column_CaptionAlignment:ClosureAtom {
	/// <summary>
	/// The environment passed here is read back as this.env in apply, where the call's arguments
	/// are matched on top of it.
	/// </summary>
	public SSDataWidgets_B_Column_CaptionAlignment(Environment env) : base(env) { 
  }

/// <summary>
/// Entry point: matches the argument list against the ExpressionSymbol pattern and hands the
/// resulting environment to SolveClauses, whose result is returned unchanged.
/// </summary>
public override Flowable apply(Compound args,Flowable exp,Globals globals) {

	Environment env=null;
	// SolveClauses reads ExpressionSymbol back out of the environment built here.
	env = MUtils.mmpat(SymbolCatalog.ExpressionSymbol, args, this.env);
	return SolveClauses(env,globals);
}

/// <summary>
/// Ordered choice over the five recognised shapes; each test returns either a stream of frames or
/// KStream.theEmptyStream, and the first non-empty one decides which rewrite is returned.
/// </summary>
public Flowable SolveClauses(Environment env,Globals globals) {
	{
	Sexp local_expr;
	Flowable local_res;
	Frame local_cframe;
	// getHead takes the first value of the bound stream, so only that one term is matched.
	local_expr = env.lookupVariable(SymbolCatalog.ExpressionSymbol).getHead();
	local_res = null;
	// Starting frame for the first clause; the later tests pass PairFrame.nil directly, so every
	// test begins with no bindings.
	local_cframe = PairFrame.nil;
	// Order matters here: the generic UnwrapFunctorC test also accepts a DotAtom with two parts,
	// and the column path DotAtom(Call(...), c) has exactly two, so the column read has to be
	// claimed here before the generic read sees it.
	if ((local_res=ContinueFirstClause(local_expr, local_cframe, env, globals)) != KStream.theEmptyStream) {
	// Only the head frame of the match stream is adjoined, which makes This, Component, Index,
	// CaptionAlignment and ExpressionSymbol visible to SolveRuleQueries.
	env = env.adjoin((Frame)(local_res.getHead()));
	return SolveRuleQueries( env, globals);
} else if ((local_res=ContinueFirstGoal(local_expr, local_cframe, env, globals)) != KStream.theEmptyStream) {
	// CompoundAssign whose target is the column path and whose one right-hand element is bound to
	// Value; it is tested before UnwrapFunctorA, which would also accept its two-part DotAtom
	// target.
	env = env.adjoin((Frame)(local_res.getHead()));
	return DefineRuleBindings( env, globals);
} else if ((local_res=UnwrapFunctorC(local_expr, local_cframe, env, globals)) != KStream.theEmptyStream) {
	// Generic read: any two-part DotAtom left over after the column test, with its parts bound to
	// X and Y.
	env = env.adjoin((Frame)(local_res.getHead()));
	// The result is Dot(ResArrow(X), Id(HeaderTextHAlignPath)); the one-element Id argument list
	// is built on first use, stored in MappingEntry049 and reused on later calls.
	return (env.lookupVariable(SymbolCatalog.DotSymbol).apply((env.lookupVariable(SymbolCatalog.ResArrowSymbol).apply(env.lookupVariable(SymbolCatalog.XSymbol).crossCons(Compound.nil), null, globals)).crossCons((env.lookupVariable(SymbolCatalog.IdSymbol).apply((ConstantValues.MappingEntry049!=null ? ConstantValues.MappingEntry049 : (ConstantValues.MappingEntry049=new Compound((Sexp)(ConstantValues.HeaderTextHAlignPath),Compound.nil))), null, globals)).crossCons(Compound.nil)), null, globals));
} else if ((local_res=UnwrapFunctorA(local_expr, local_cframe, env, globals)) != KStream.theEmptyStream) {
	// Generic assignment: CompoundAssign to a two-part DotAtom followed by exactly one value,
	// which is bound to Z; SolveSecondaryClause then chooses the assigned value from Z.
	env = env.adjoin((Frame)(local_res.getHead()));
	return SolveSecondaryClause( env, globals);
} else if ((local_res=PassFrame(local_expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
	// PassFrame returns the frame without any test, so any term that reaches this point takes this
	// branch.
	env = env.adjoin((Frame)(local_res.getHead()));
	// For a shape this map does not handle, the result is a LogWasNotUpgraded call with
	// CaptionAlignmentKey and the original expression as its two arguments.
	return (env.lookupVariable(SymbolCatalog.LogWasNotUpgradedSymbol).apply(((Sexp)(ConstantValues.CaptionAlignmentKey)).crossCons(env.lookupVariable(SymbolCatalog.ExpressionSymbol).crossCons(Compound.nil)), null, globals));
}
	// Reached only if the frame from PassFrame compares equal to the empty stream.
	return Compound.nil;
	}
}

	/// <summary>
	/// Always succeeds: the incoming frame comes back unchanged and nothing is bound.
	/// </summary>
	public Flowable PassFrame(Sexp expr,Frame cframe,Environment env,Globals globals) {
	{
	return cframe;
	}
}

	/// <summary>
	/// Builds the generic assignment by comparing Z's head, in order, with ZeroValue, OneValue,
	/// TwoValue and ScrollbarsVerticalValue, and then anything else. Every branch assigns to
	/// Dot(ResArrow(X), Id(HeaderTextHAlignPath)) and reuses the cached MappingEntry049 target
	/// list.
	/// </summary>
	public Flowable SolveSecondaryClause(Environment env,Globals globals) {
	{
	Sexp local_expr;
	Flowable local_res;
	Frame local_cframe;
	// Z was bound by BindFirstArgument at label 11; getHead takes its first value.
	local_expr = env.lookupVariable(SymbolCatalog.ZSymbol).getHead();
	local_res = null;
	local_cframe = PairFrame.nil;
	// ZeroValue maps to a named alignment: for example, when Z equals ZeroValue the result is
	// Assign(Dot(ResArrow(X), Id(HeaderTextHAlignPath)), Id(HAlignLeftName)).
	if ((local_res=RequireNotSymbolD(local_expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
	env = env.adjoin((Frame)(local_res.getHead()));
	return (env.lookupVariable(SymbolCatalog.AssignSymbol).apply((env.lookupVariable(SymbolCatalog.DotSymbol).apply((env.lookupVariable(SymbolCatalog.ResArrowSymbol).apply(env.lookupVariable(SymbolCatalog.XSymbol).crossCons(Compound.nil), null, globals)).crossCons((env.lookupVariable(SymbolCatalog.IdSymbol).apply((ConstantValues.MappingEntry049!=null ? ConstantValues.MappingEntry049 : (ConstantValues.MappingEntry049=new Compound((Sexp)(ConstantValues.HeaderTextHAlignPath),Compound.nil))), null, globals)).crossCons(Compound.nil)), null, globals)).crossCons((env.lookupVariable(SymbolCatalog.IdSymbol).apply((ConstantValues.MappingEntry055!=null ? ConstantValues.MappingEntry055 : (ConstantValues.MappingEntry055=new Compound((Sexp)(ConstantValues.HAlignLeftName),Compound.nil))), null, globals)).crossCons(Compound.nil)), null, globals));
} else if ((local_res=RequireNotSymbolC(local_expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
	env = env.adjoin((Frame)(local_res.getHead()));
	// OneValue assigns HAlignRightName, using the argument list cached in MappingEntry054.
	return (env.lookupVariable(SymbolCatalog.AssignSymbol).apply((env.lookupVariable(SymbolCatalog.DotSymbol).apply((env.lookupVariable(SymbolCatalog.ResArrowSymbol).apply(env.lookupVariable(SymbolCatalog.XSymbol).crossCons(Compound.nil), null, globals)).crossCons((env.lookupVariable(SymbolCatalog.IdSymbol).apply((ConstantValues.MappingEntry049!=null ? ConstantValues.MappingEntry049 : (ConstantValues.MappingEntry049=new Compound((Sexp)(ConstantValues.HeaderTextHAlignPath),Compound.nil))), null, globals)).crossCons(Compound.nil)), null, globals)).crossCons((env.lookupVariable(SymbolCatalog.IdSymbol).apply((ConstantValues.MappingEntry054!=null ? ConstantValues.MappingEntry054 : (ConstantValues.MappingEntry054=new Compound((Sexp)(ConstantValues.HAlignRightName),Compound.nil))), null, globals)).crossCons(Compound.nil)), null, globals));
} else if ((local_res=RequireNotSymbolB(local_expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
	env = env.adjoin((Frame)(local_res.getHead()));
	// TwoValue assigns HAlignCenterName, using the argument list cached in MappingEntry053.
	return (env.lookupVariable(SymbolCatalog.AssignSymbol).apply((env.lookupVariable(SymbolCatalog.DotSymbol).apply((env.lookupVariable(SymbolCatalog.ResArrowSymbol).apply(env.lookupVariable(SymbolCatalog.XSymbol).crossCons(Compound.nil), null, globals)).crossCons((env.lookupVariable(SymbolCatalog.IdSymbol).apply((ConstantValues.MappingEntry049!=null ? ConstantValues.MappingEntry049 : (ConstantValues.MappingEntry049=new Compound((Sexp)(ConstantValues.HeaderTextHAlignPath),Compound.nil))), null, globals)).crossCons(Compound.nil)), null, globals)).crossCons((env.lookupVariable(SymbolCatalog.IdSymbol).apply((ConstantValues.MappingEntry053!=null ? ConstantValues.MappingEntry053 : (ConstantValues.MappingEntry053=new Compound((Sexp)(ConstantValues.HAlignCenterName),Compound.nil))), null, globals)).crossCons(Compound.nil)), null, globals));
} else if ((local_res=RequireNotSymbolA(local_expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
	env = env.adjoin((Frame)(local_res.getHead()));
	// ScrollbarsVerticalValue maps to no name; IsDesignMode chooses between label 61
	// (EvaluateInitialRules, which logs and then assigns the converted Z) and label 62 (a Nop
	// call), and ifmethod evaluates that label.
	return (env.lookupVariable(SymbolCatalog.IsDesignModeSymbol).flatmap(new ifinternalfunction(62,61,this,env,globals)));
} else if ((local_res=AddCallFrame(local_expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
	// Any other Z, such as a variable or an expression, is bound to Other by AddCallFrame without
	// being tested.
	env = env.adjoin((Frame)(local_res.getHead()));
	// For these the value is ResArrow(Z), so the source value is converted as it stands instead of
	// being replaced by an alignment name.
	return (env.lookupVariable(SymbolCatalog.AssignSymbol).apply((env.lookupVariable(SymbolCatalog.DotSymbol).apply((env.lookupVariable(SymbolCatalog.ResArrowSymbol).apply(env.lookupVariable(SymbolCatalog.XSymbol).crossCons(Compound.nil), null, globals)).crossCons((env.lookupVariable(SymbolCatalog.IdSymbol).apply((ConstantValues.MappingEntry049!=null ? ConstantValues.MappingEntry049 : (ConstantValues.MappingEntry049=new Compound((Sexp)(ConstantValues.HeaderTextHAlignPath),Compound.nil))), null, globals)).crossCons(Compound.nil)), null, globals)).crossCons((env.lookupVariable(SymbolCatalog.ResArrowSymbol).apply(env.lookupVariable(SymbolCatalog.ZSymbol).crossCons(Compound.nil), null, globals)).crossCons(Compound.nil)), null, globals));
} else {
// Thrown with MatchCaseKey when no branch accepts Z; AddCallFrame comes just before it and has no
// test.
throw new OutOfTheLanguageException(ConstantValues.MatchCaseKey);
}
	}
}

	/// <summary>
	/// Binds the unmatched value to OtherSymbol; there is no test, so it succeeds for any input.
	/// </summary>
	public Flowable AddCallFrame(Sexp expr,Frame cframe,Environment env,Globals globals) {
	{
	cframe = cframe.addBinding(new Binding(SymbolCatalog.OtherSymbol,(Flowable)expr));
	return cframe;
	}
}

	/// <summary>
	/// Label 61 branch: forceAllSolutions makes the LogConstNotUpgradedFunc call with
	/// ColCapAlignUseColumnAlignmentKey run to completion before the assignment is built.
	/// </summary>
	public Flowable EvaluateInitialRules(Environment env,Globals globals) {
	{
	(env.lookupVariable(SymbolCatalog.LogConstNotUpgradedFuncSymbol).apply((ConstantValues.MappingEntry048!=null ? ConstantValues.MappingEntry048 : (ConstantValues.MappingEntry048=new Compound((Sexp)(ConstantValues.ColCapAlignUseColumnAlignmentKey),Compound.nil))),null,globals)).forceAllSolutions();
	// The assignment is the same as the catch-all case: Dot(ResArrow(X), Id(HeaderTextHAlignPath))
	// receives ResArrow(Z).
	return (env.lookupVariable(SymbolCatalog.AssignSymbol).apply((env.lookupVariable(SymbolCatalog.DotSymbol).apply((env.lookupVariable(SymbolCatalog.ResArrowSymbol).apply(env.lookupVariable(SymbolCatalog.XSymbol).crossCons(Compound.nil), null, globals)).crossCons((env.lookupVariable(SymbolCatalog.IdSymbol).apply((ConstantValues.MappingEntry049!=null ? ConstantValues.MappingEntry049 : (ConstantValues.MappingEntry049=new Compound((Sexp)(ConstantValues.HeaderTextHAlignPath),Compound.nil))), null, globals)).crossCons(Compound.nil)), null, globals)).crossCons((env.lookupVariable(SymbolCatalog.ResArrowSymbol).apply(env.lookupVariable(SymbolCatalog.ZSymbol).crossCons(Compound.nil), null, globals)).crossCons(Compound.nil)), null, globals));
	}
}

	/// <summary>
	/// Despite its name, returns cframe only when expr is equalp to ScrollbarsVerticalValue, and
	/// the empty stream otherwise; B, C and D below follow the same shape for TwoValue, OneValue
	/// and ZeroValue.
	/// </summary>
	public Flowable RequireNotSymbolA(Sexp expr,Frame cframe,Environment env,Globals globals) {
	{
	if (!expr.equalp((Sexp)(ConstantValues.ScrollbarsVerticalValue))) {
	return KStream.theEmptyStream;
} else return cframe;
	}
}

	/// <summary>
	/// Succeeds only when expr equals TwoValue.
	/// </summary>
	public Flowable RequireNotSymbolB(Sexp expr,Frame cframe,Environment env,Globals globals) {
	{
	if (!expr.equalp((Sexp)(ConstantValues.TwoValue))) {
	return KStream.theEmptyStream;
} else return cframe;
	}
}

	/// <summary>
	/// Succeeds only when expr equals OneValue.
	/// </summary>
	public Flowable RequireNotSymbolC(Sexp expr,Frame cframe,Environment env,Globals globals) {
	{
	if (!expr.equalp((Sexp)(ConstantValues.OneValue))) {
	return KStream.theEmptyStream;
} else return cframe;
	}
}

	/// <summary>
	/// Succeeds only when expr equals ZeroValue.
	/// </summary>
	public Flowable RequireNotSymbolD(Sexp expr,Frame cframe,Environment env,Globals globals) {
	{
	if (!expr.equalp((Sexp)(ConstantValues.ZeroValue))) {
	return KStream.theEmptyStream;
} else return cframe;
	}
}

	/// <summary>
	/// Generic assignment match: requires a CompoundAssign head. A null result from
	/// wfeFunctorCheckExpression counts as no match, and its argument list is passed on.
	/// </summary>
	public Flowable UnwrapFunctorA(Sexp exp,Frame cframe,Environment env,Globals globals) {
	{
	if ((exp=WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)(SymbolCatalog.CompoundAssignSymbol))) != null) {
	// cdr drops the functor, leaving the argument list (target, value...).
	return ContinueRestGoals(((Compound)exp).cdr, cframe, env, globals);
} else {
	return KStream.theEmptyStream;
}
	}
}

	/// <summary>
	/// The first argument must be a two-part DotAtom, which binds X and Y; each resulting frame is
	/// flat-mapped into label 11, which checks the remaining arguments. An empty argument list
	/// fails at once.
	/// </summary>
	public Flowable ContinueRestGoals(Compound exp,Frame cframe,Environment env,Globals globals) {
	{
	if (!(exp==Compound.nil)) {
	// The captured state array is (rest of arguments, env, globals), and call unpacks it in that
	// order.
	return UnwrapFunctorB(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this,11,new object[]{exp.cdr,env,globals}));
} else {
	return KStream.theEmptyStream;
}
	}
}

	/// <summary>
	/// Label 11: the arguments after the target must be exactly one element, bound to Z. For
	/// CompoundAssign(DotAtom(a, b), v) the rest is (v), so Z = v; () or (v, w) fails.
	/// </summary>
	public Flowable BindFirstArgument(Compound exp,Frame cframe,Environment env,Globals globals) {
	{
	if (!(exp==Compound.nil || exp.cdr!=Compound.nil)) {
	cframe = cframe.addBinding(new Binding(SymbolCatalog.ZSymbol,(Flowable)exp.car));
	return cframe;
} else {
	return KStream.theEmptyStream;
}
	}
}

	/// <summary>
	/// Target must be a DotAtom with exactly two parts, which BindTwoArguments binds.
	/// </summary>
	public Flowable UnwrapFunctorB(Sexp exp,Frame cframe,Environment env,Globals globals) {
	{
	if ((exp=WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)(SymbolCatalog.DotAtomSymbol))) != null) {
	return BindTwoArguments(((Compound)exp).cdr, cframe, env, globals);
} else {
	return KStream.theEmptyStream;
}
	}
}

	/// <summary>
	/// Binds X and Y from a list of exactly two elements; Length is checked first, so both car
	/// reads have an element to read. For (a, b) the frame gains X=a and Y=b; (a) or (a, b, c)
	/// gives the empty stream.
	/// </summary>
	public Flowable BindTwoArguments(Compound exp,Frame cframe,Environment env,Globals globals) {
	{
	if (exp.Length()==2) {
	cframe = cframe.addBinding(new Binding(SymbolCatalog.XSymbol,(Flowable)exp.car));
	exp=exp.cdr;
	cframe = cframe.addBinding(new Binding(SymbolCatalog.YSymbol,(Flowable)exp.car));
	exp=exp.cdr;
	return cframe;
} else {
	return KStream.theEmptyStream;
}
	}
}

	/// <summary>
	/// Same DotAtom test as UnwrapFunctorB, used here for the generic read clause.
	/// </summary>
	public Flowable UnwrapFunctorC(Sexp exp,Frame cframe,Environment env,Globals globals) {
	{
	if ((exp=WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)(SymbolCatalog.DotAtomSymbol))) != null) {
	return BindTwoArgumentsRest(((Compound)exp).cdr, cframe, env, globals);
} else {
	return KStream.theEmptyStream;
}
	}
}

	/// <summary>
	/// Binds X and Y just as BindTwoArguments does, from a list of exactly two elements.
	/// </summary>
	public Flowable BindTwoArgumentsRest(Compound exp,Frame cframe,Environment env,Globals globals) {
	{
	if (exp.Length()==2) {
	cframe = cframe.addBinding(new Binding(SymbolCatalog.XSymbol,(Flowable)exp.car));
	exp=exp.cdr;
	cframe = cframe.addBinding(new Binding(SymbolCatalog.YSymbol,(Flowable)exp.car));
	exp=exp.cdr;
	return cframe;
} else {
	return KStream.theEmptyStream;
}
	}
}

	/// <summary>
	/// Column-assignment body. It defines ComponentRef as DotAtom(This, Component),
	/// FinalComponentName as AstToString of ResArrow(Component), GridColumnName as
	/// FinalComponentName + UltraGridColumnKey + NumberToString(Index), and CaptionAlignmentValue
	/// from SolveBodyQueries. Each definition is forced immediately, so later definitions can read
	/// earlier ones. For example, if FinalComponentName were "g" and Index 3, GridColumnName would
	/// be "g" followed by UltraGridColumnKey and "3".
	/// </summary>
	public Flowable DefineRuleBindings(Environment env,Globals globals) {
	{
	((Sexp)(env.defineVariable(SymbolCatalog.ComponentRefSymbol,env.lookupVariable(SymbolCatalog.DotAtomSymbol).apply(env.lookupVariable(SymbolCatalog.ThisSymbol).crossCons(env.lookupVariable(SymbolCatalog.ComponentSymbol).crossCons(Compound.nil)), null, globals)))).forceAllSolutions();
	((Sexp)(env.defineVariable(SymbolCatalog.FinalComponentNameSymbol,env.lookupVariable(SymbolCatalog.AstToStringSymbol).apply((env.lookupVariable(SymbolCatalog.ResArrowSymbol).apply(((env.lookupVariable(SymbolCatalog.ComponentSymbol).crossCons(Compound.nil))), null, globals)).crossCons(Compound.nil), null, globals)))).forceAllSolutions();
	((Sexp)(env.defineVariable(SymbolCatalog.GridColumnNameSymbol,env.lookupVariable(SymbolCatalog.StringAppendSymbol).apply(env.lookupVariable(SymbolCatalog.FinalComponentNameSymbol).crossCons(((Sexp)(ConstantValues.UltraGridColumnKey)).crossCons(env.lookupVariable(SymbolCatalog.NumberToStringSymbol).apply(((env.lookupVariable(SymbolCatalog.IndexSymbol).crossCons(Compound.nil))), null, globals).crossCons(Compound.nil))), null, globals)))).forceAllSolutions();
	((Sexp)(env.defineVariable(SymbolCatalog.CaptionAlignmentValueSymbol,SolveBodyQueries(env, globals)))).forceAllSolutions();
	// IsDesignMode chooses between label 60, which assigns CaptionAlignmentValue to
	// ResArrow(This).Id(GridColumnName).Id(HeaderKey).Id(AppearanceKey).Id(TextHAlignKey), and
	// label 59, which logs the expression as not upgraded.
	return (env.lookupVariable(SymbolCatalog.IsDesignModeSymbol).flatmap(new ifinternalfunction(60,59,this,env,globals)));
	}
}

	/// <summary>
	/// Converts Value's head into an alignment expression: ZeroValue, OneValue, TwoValue and
	/// ScrollbarsVerticalValue map to HAlignLeftName, HAlignRightName, HAlignCenterName and
	/// HAlignDefaultName, and anything else goes through ResArrow. Unlike SolveSecondaryClause,
	/// ScrollbarsVerticalValue maps to a name here instead of branching on design mode.
	/// </summary>
	public Flowable SolveBodyQueries(Environment env,Globals globals) {
	{
	Sexp local_expr;
	Flowable local_res;
	Frame local_cframe;
	// Value was bound at label 9 to the single right-hand element of the CompoundAssign.
	local_expr = env.lookupVariable(SymbolCatalog.ValueSymbol).getHead();
	local_res = null;
	local_cframe = PairFrame.nil;
	// ZeroValue yields Id(HAlignLeftName), using the list shared with SolveSecondaryClause in
	// MappingEntry055.
	if ((local_res=RequireNotSymbolH(local_expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
	env = env.adjoin((Frame)(local_res.getHead()));
	return (env.lookupVariable(SymbolCatalog.IdSymbol).apply((ConstantValues.MappingEntry055!=null ? ConstantValues.MappingEntry055 : (ConstantValues.MappingEntry055=new Compound((Sexp)(ConstantValues.HAlignLeftName),Compound.nil))), null, globals));
} else if ((local_res=RequireNotSymbolG(local_expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
	env = env.adjoin((Frame)(local_res.getHead()));
	return (env.lookupVariable(SymbolCatalog.IdSymbol).apply((ConstantValues.MappingEntry054!=null ? ConstantValues.MappingEntry054 : (ConstantValues.MappingEntry054=new Compound((Sexp)(ConstantValues.HAlignRightName),Compound.nil))), null, globals));
} else if ((local_res=RequireNotSymbolF(local_expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
	env = env.adjoin((Frame)(local_res.getHead()));
	return (env.lookupVariable(SymbolCatalog.IdSymbol).apply((ConstantValues.MappingEntry053!=null ? ConstantValues.MappingEntry053 : (ConstantValues.MappingEntry053=new Compound((Sexp)(ConstantValues.HAlignCenterName),Compound.nil))), null, globals));
} else if ((local_res=RequireNotSymbolE(local_expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
	env = env.adjoin((Frame)(local_res.getHead()));
	// ScrollbarsVerticalValue yields Id(HAlignDefaultName), built once into MappingEntry050.
	return (env.lookupVariable(SymbolCatalog.IdSymbol).apply((ConstantValues.MappingEntry050!=null ? ConstantValues.MappingEntry050 : (ConstantValues.MappingEntry050=new Compound((Sexp)(ConstantValues.HAlignDefaultName),Compound.nil))), null, globals));
} else if ((local_res=AddExpressionFrame(local_expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
	env = env.adjoin((Frame)(local_res.getHead()));
	// For other values, such as a variable, ResArrow converts the value itself and no constant
	// name is used.
	return (env.lookupVariable(SymbolCatalog.ResArrowSymbol).apply(env.lookupVariable(SymbolCatalog.ValueSymbol).crossCons(Compound.nil), null, globals));
} else {
// Thrown with MatchCaseKey only if no branch accepts Value; AddExpressionFrame just above has no
// test.
throw new OutOfTheLanguageException(ConstantValues.MatchCaseKey);
}
	}
}

	/// <summary>
	/// Catch-all for SolveBodyQueries: binds the value to Other without testing it.
	/// </summary>
	public Flowable AddExpressionFrame(Sexp expr,Frame cframe,Environment env,Globals globals) {
	{
	cframe = cframe.addBinding(new Binding(SymbolCatalog.OtherSymbol,(Flowable)expr));
	return cframe;
	}
}

	/// <summary>
	/// Succeeds only for ScrollbarsVerticalValue; E through H repeat the comparisons made by A
	/// through D for the assignment body.
	/// </summary>
	public Flowable RequireNotSymbolE(Sexp expr,Frame cframe,Environment env,Globals globals) {
	{
	if (!expr.equalp((Sexp)(ConstantValues.ScrollbarsVerticalValue))) {
	return KStream.theEmptyStream;
} else return cframe;
	}
}

	/// <summary>
	/// Succeeds only when expr equals TwoValue.
	/// </summary>
	public Flowable RequireNotSymbolF(Sexp expr,Frame cframe,Environment env,Globals globals) {
	{
	if (!expr.equalp((Sexp)(ConstantValues.TwoValue))) {
	return KStream.theEmptyStream;
} else return cframe;
	}
}

	/// <summary>
	/// Succeeds only when expr equals OneValue.
	/// </summary>
	public Flowable RequireNotSymbolG(Sexp expr,Frame cframe,Environment env,Globals globals) {
	{
	if (!expr.equalp((Sexp)(ConstantValues.OneValue))) {
	return KStream.theEmptyStream;
} else return cframe;
	}
}

	/// <summary>
	/// Succeeds only when expr equals ZeroValue.
	/// </summary>
	public Flowable RequireNotSymbolH(Sexp expr,Frame cframe,Environment env,Globals globals) {
	{
	if (!expr.equalp((Sexp)(ConstantValues.ZeroValue))) {
	return KStream.theEmptyStream;
} else return cframe;
	}
}

	/// <summary>
	/// Column-assignment match: UnwrapFunctorD checks the whole nested shape, and each frame it
	/// yields goes to label 10, which records the full term.
	/// </summary>
	public Flowable ContinueFirstGoal(Sexp exp,Frame cframe,Environment env,Globals globals) {
	{
	Flowable local_objFlowable;
	local_objFlowable = UnwrapFunctorD(exp, cframe, env, globals);
	// The original term is captured here so that label 10 can bind ExpressionSymbol to it for the
	// log branch.
	return (local_objFlowable.flatmap(new GenericInternalFunction(this,10,new object[]{exp,env,globals})));
	}
}

	/// <summary>
	/// Label 10: binds ExpressionSymbol to the whole matched term.
	/// </summary>
	public Flowable AddExpressionBinding(Sexp exp,Frame cframe,Environment env,Globals globals) {
	{
	cframe = cframe.addBinding(new Binding(SymbolCatalog.ExpressionSymbol,(Flowable)exp));
	return cframe;
	}
}

	/// <summary>
	/// Top of the assignment path: requires a CompoundAssign head.
	/// </summary>
	public Flowable UnwrapFunctorD(Sexp exp,Frame cframe,Environment env,Globals globals) {
	{
	if ((exp=WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)(SymbolCatalog.CompoundAssignSymbol))) != null) {
	return ContinueRestGoalsB(((Compound)exp).cdr, cframe, env, globals);
} else {
	return KStream.theEmptyStream;
}
	}
}

	/// <summary>
	/// The target must match the column DotAtom (UnwrapFunctorE); the right-hand arguments go to
	/// label 9.
	/// </summary>
	public Flowable ContinueRestGoalsB(Compound exp,Frame cframe,Environment env,Globals globals) {
	{
	if (!(exp==Compound.nil)) {
	return UnwrapFunctorE(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this,9,new object[]{exp.cdr,env,globals}));
} else {
	return KStream.theEmptyStream;
}
	}
}

	/// <summary>
	/// Label 9: exactly one right-hand element, bound to Value.
	/// </summary>
	public Flowable BindFirstArgumentB(Compound exp,Frame cframe,Environment env,Globals globals) {
	{
	if (!(exp==Compound.nil || exp.cdr!=Compound.nil)) {
	cframe = cframe.addBinding(new Binding(SymbolCatalog.ValueSymbol,(Flowable)exp.car));
	return cframe;
} else {
	return KStream.theEmptyStream;
}
	}
}

	/// <summary>
	/// DotAtom whose first part must be the Call; the part after it is checked at label 8.
	/// </summary>
	public Flowable UnwrapFunctorE(Sexp exp,Frame cframe,Environment env,Globals globals) {
	{
	if ((exp=WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)(SymbolCatalog.DotAtomSymbol))) != null) {
	return ContinueRestGoalsC(((Compound)exp).cdr, cframe, env, globals);
} else {
	return KStream.theEmptyStream;
}
	}
}

	/// <summary>
	/// The first part goes to UnwrapFunctorF, and the remainder is captured for label 8.
	/// </summary>
	public Flowable ContinueRestGoalsC(Compound exp,Frame cframe,Environment env,Globals globals) {
	{
	if (!(exp==Compound.nil)) {
	return UnwrapFunctorF(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this,8,new object[]{exp.cdr,env,globals}));
} else {
	return KStream.theEmptyStream;
}
	}
}

	/// <summary>
	/// Label 8: the single part after the Call is bound to CaptionAlignment.
	/// </summary>
	public Flowable BindSingleArgumentA(Compound exp,Frame cframe,Environment env,Globals globals) {
	{
	if (!(exp==Compound.nil || exp.cdr!=Compound.nil)) {
	cframe = cframe.addBinding(new Binding(SymbolCatalog.CaptionAlignmentSymbol,(Flowable)exp.car));
	return cframe;
} else {
	return KStream.theEmptyStream;
}
	}
}

	/// <summary>
	/// Call functor: the callee goes to UnwrapFunctorH, and the call's argument list goes to label
	/// 7.
	/// </summary>
	public Flowable UnwrapFunctorF(Sexp exp,Frame cframe,Environment env,Globals globals) {
	{
	if ((exp=WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)(SymbolCatalog.CallSymbol))) != null) {
	return ContinueRestGoalsD(((Compound)exp).cdr, cframe, env, globals);
} else {
	return KStream.theEmptyStream;
}
	}
}

	/// <summary>
	/// The callee is matched first; the argument list is checked only for frames where the callee
	/// matched.
	/// </summary>
	public Flowable ContinueRestGoalsD(Compound exp,Frame cframe,Environment env,Globals globals) {
	{
	if (!(exp==Compound.nil)) {
	return UnwrapFunctorH(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this,7,new object[]{exp.cdr,env,globals}));
} else {
	return KStream.theEmptyStream;
}
	}
}

	/// <summary>
	/// Label 7: the call must have exactly one argument, and that argument must be a ParamList.
	/// </summary>
	public Flowable BindFirstArgumentC(Compound exp,Frame cframe,Environment env,Globals globals) {
	{
	if (!(exp==Compound.nil || exp.cdr!=Compound.nil)) {
	return UnwrapFunctorG(exp.car, cframe, env, globals);
} else {
	return KStream.theEmptyStream;
}
	}
}

	/// <summary>
	/// ParamList holding exactly one item, which BindSingleArgumentB binds to Index.
	/// </summary>
	public Flowable UnwrapFunctorG(Sexp exp,Frame cframe,Environment env,Globals globals) {
	{
	if ((exp=WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)(SymbolCatalog.ParamListSymbol))) != null) {
	return BindSingleArgumentB(((Compound)exp).cdr, cframe, env, globals);
} else {
	return KStream.theEmptyStream;
}
	}
}

	/// <summary>
	/// A ParamList with zero items or more than one fails, so only single-index accesses match.
	/// </summary>
	public Flowable BindSingleArgumentB(Compound exp,Frame cframe,Environment env,Globals globals) {
	{
	if (!(exp==Compound.nil || exp.cdr!=Compound.nil)) {
	cframe = cframe.addBinding(new Binding(SymbolCatalog.IndexSymbol,(Flowable)exp.car));
	return cframe;
} else {
	return KStream.theEmptyStream;
}
	}
}

	/// <summary>
	/// DotAtom whose first part is another DotAtom (UnwrapFunctorI); its remainder is checked at
	/// label 6.
	/// </summary>
	public Flowable UnwrapFunctorH(Sexp exp,Frame cframe,Environment env,Globals globals) {
	{
	if ((exp=WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)(SymbolCatalog.DotAtomSymbol))) != null) {
	return ContinueRestGoalsE(((Compound)exp).cdr, cframe, env, globals);
} else {
	return KStream.theEmptyStream;
}
	}
}

	/// <summary>
	/// The inner DotAtom is matched first; the identifier after it is checked only for frames where
	/// that match succeeded.
	/// </summary>
	public Flowable ContinueRestGoalsE(Compound exp,Frame cframe,Environment env,Globals globals) {
	{
	if (!(exp==Compound.nil)) {
	return UnwrapFunctorI(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this,6,new object[]{exp.cdr,env,globals}));
} else {
	return KStream.theEmptyStream;
}
	}
}

	/// <summary>
	/// Label 6: exactly one part must remain, and it must pass RequireNotSymbolI.
	/// </summary>
	public Flowable BindFirstArgumentD(Compound exp,Frame cframe,Environment env,Globals globals) {
	{
	if (!(exp==Compound.nil || exp.cdr!=Compound.nil)) {
	return RequireNotSymbolI(exp.car, cframe, env, globals);
} else {
	return KStream.theEmptyStream;
}
	}
}

	/// <summary>
	/// Despite its name, requires an Identifier functor and passes its arguments to
	/// RequireSingleAtomA.
	/// </summary>
	public Flowable RequireNotSymbolI(Sexp exp,Frame cframe,Environment env,Globals globals) {
	{
	if ((exp=WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)(SymbolCatalog.IdentifierSymbol))) != null) {
	return RequireSingleAtomA(((Compound)exp).cdr, cframe, env, globals);
} else {
	return KStream.theEmptyStream;
}
	}
}

	/// <summary>
	/// Succeeds only for a one-element list whose element is equalp to ItemKey; (), a longer list
	/// or another atom fails.
	/// </summary>
	public Flowable RequireSingleAtomA(Compound exp,Frame cframe,Environment env,Globals globals) {
	{
	if (!(exp==Compound.nil || exp.cdr!=Compound.nil || !exp.car.equalp((Sexp)(ConstantValues.ItemKey)))) {
	return cframe;
} else {
	return KStream.theEmptyStream;
}
	}
}

	/// <summary>
	/// DotAtom whose first part is the This/Component pair; its remainder is checked at label 5.
	/// </summary>
	public Flowable UnwrapFunctorI(Sexp exp,Frame cframe,Environment env,Globals globals) {
	{
	if ((exp=WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)(SymbolCatalog.DotAtomSymbol))) != null) {
	return ContinueRestGoalsF(((Compound)exp).cdr, cframe, env, globals);
} else {
	return KStream.theEmptyStream;
}
	}
}

	/// <summary>
	/// The pair is matched first, and the remainder is captured for label 5.
	/// </summary>
	public Flowable ContinueRestGoalsF(Compound exp,Frame cframe,Environment env,Globals globals) {
	{
	if (!(exp==Compound.nil)) {
	return UnwrapFunctorK(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this,5,new object[]{exp.cdr,env,globals}));
} else {
	return KStream.theEmptyStream;
}
	}
}

	/// <summary>
	/// Label 5: exactly one part must remain, and it must be an Identifier.
	/// </summary>
	public Flowable BindFirstArgumentE(Compound exp,Frame cframe,Environment env,Globals globals) {
	{
	if (!(exp==Compound.nil || exp.cdr!=Compound.nil)) {
	return UnwrapFunctorJ(exp.car, cframe, env, globals);
} else {
	return KStream.theEmptyStream;
}
	}
}

	/// <summary>
	/// Requires an Identifier functor and passes its arguments to RequireSingleAtomB.
	/// </summary>
	public Flowable UnwrapFunctorJ(Sexp exp,Frame cframe,Environment env,Globals globals) {
	{
	if ((exp=WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)(SymbolCatalog.IdentifierSymbol))) != null) {
	return RequireSingleAtomB(((Compound)exp).cdr, cframe, env, globals);
} else {
	return KStream.theEmptyStream;
}
	}
}

	/// <summary>
	/// Succeeds only for a one-element list equal to ColumnsKey.
	/// </summary>
	public Flowable RequireSingleAtomB(Compound exp,Frame cframe,Environment env,Globals globals) {
	{
	if (!(exp==Compound.nil || exp.cdr!=Compound.nil || !exp.car.equalp((Sexp)(ConstantValues.ColumnsKey)))) {
	return cframe;
} else {
	return KStream.theEmptyStream;
}
	}
}

	/// <summary>
	/// Innermost DotAtom of the assignment path: it must have exactly two parts.
	/// </summary>
	public Flowable UnwrapFunctorK(Sexp exp,Frame cframe,Environment env,Globals globals) {
	{
	if ((exp=WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)(SymbolCatalog.DotAtomSymbol))) != null) {
	return BindTwoArgumentsA(((Compound)exp).cdr, cframe, env, globals);
} else {
	return KStream.theEmptyStream;
}
	}
}

	/// <summary>
	/// Binds This and Component from the two parts; these feed ComponentRef and FinalComponentName
	/// in DefineRuleBindings.
	/// </summary>
	public Flowable BindTwoArgumentsA(Compound exp,Frame cframe,Environment env,Globals globals) {
	{
	if (exp.Length()==2) {
	cframe = cframe.addBinding(new Binding(SymbolCatalog.ThisSymbol,(Flowable)exp.car));
	exp=exp.cdr;
	cframe = cframe.addBinding(new Binding(SymbolCatalog.ComponentSymbol,(Flowable)exp.car));
	exp=exp.cdr;
	return cframe;
} else {
	return KStream.theEmptyStream;
}
	}
}

	/// <summary>
	/// Column-read body: makes the same ComponentRef, FinalComponentName and GridColumnName
	/// definitions as DefineRuleBindings, forcing each so the next can read it, but computes no
	/// value.
	/// </summary>
	public Flowable SolveRuleQueries(Environment env,Globals globals) {
	{
	((Sexp)(env.defineVariable(SymbolCatalog.ComponentRefSymbol,env.lookupVariable(SymbolCatalog.DotAtomSymbol).apply(env.lookupVariable(SymbolCatalog.ThisSymbol).crossCons(env.lookupVariable(SymbolCatalog.ComponentSymbol).crossCons(Compound.nil)), null, globals)))).forceAllSolutions();
	((Sexp)(env.defineVariable(SymbolCatalog.FinalComponentNameSymbol,env.lookupVariable(SymbolCatalog.AstToStringSymbol).apply((env.lookupVariable(SymbolCatalog.ResArrowSymbol).apply(((env.lookupVariable(SymbolCatalog.ComponentSymbol).crossCons(Compound.nil))), null, globals)).crossCons(Compound.nil), null, globals)))).forceAllSolutions();
	((Sexp)(env.defineVariable(SymbolCatalog.GridColumnNameSymbol,env.lookupVariable(SymbolCatalog.StringAppendSymbol).apply(env.lookupVariable(SymbolCatalog.FinalComponentNameSymbol).crossCons(((Sexp)(ConstantValues.UltraGridColumnKey)).crossCons(env.lookupVariable(SymbolCatalog.NumberToStringSymbol).apply(((env.lookupVariable(SymbolCatalog.IndexSymbol).crossCons(Compound.nil))), null, globals).crossCons(Compound.nil))), null, globals)))).forceAllSolutions();
	// IsDesignMode chooses label 58, which returns the header Appearance TextHAlign path for the
	// grid column without assigning, or label 57, which logs the expression as not upgraded.
	return (env.lookupVariable(SymbolCatalog.IsDesignModeSymbol).flatmap(new ifinternalfunction(58,57,this,env,globals)));
	}
}

	/// <summary>
	/// Column-read match: UnwrapFunctorL checks the whole nested shape, and label 4 then stores the
	/// full term as ExpressionSymbol.
	/// </summary>
	public Flowable ContinueFirstClause(Sexp exp,Frame cframe,Environment env,Globals globals) {
	{
	Flowable local_objFlowable;
	local_objFlowable = UnwrapFunctorL(exp, cframe, env, globals);
	return (local_objFlowable.flatmap(new GenericInternalFunction(this,4,new object[]{exp,env,globals})));
	}
}

	/// <summary>
	/// Label 4: binds ExpressionSymbol to the whole matched term.
	/// </summary>
	public Flowable AddSexpFrame(Sexp exp,Frame cframe,Environment env,Globals globals) {
	{
	cframe = cframe.addBinding(new Binding(SymbolCatalog.ExpressionSymbol,(Flowable)exp));
	return cframe;
	}
}

	/// <summary>
	/// Outer DotAtom of the read path: its first part must be the Call, and the rest goes to label
	/// 3.
	/// </summary>
	public Flowable UnwrapFunctorL(Sexp exp,Frame cframe,Environment env,Globals globals) {
	{
	if ((exp=WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)(SymbolCatalog.DotAtomSymbol))) != null) {
	return ContinueRestClauses(((Compound)exp).cdr, cframe, env, globals);
} else {
	return KStream.theEmptyStream;
}
	}
}

	/// <summary>
	/// The first part goes to UnwrapSexpGoal, and the remaining parts are captured for label 3.
	/// </summary>
	public Flowable ContinueRestClauses(Compound exp,Frame cframe,Environment env,Globals globals) {
	{
	if (!(exp==Compound.nil)) {
	return UnwrapSexpGoal(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this,3,new object[]{exp.cdr,env,globals}));
} else {
	return KStream.theEmptyStream;
}
	}
}

	/// <summary>
	/// Label 3: exactly one element after the Call, bound to CaptionAlignment.
	/// </summary>
	public Flowable BindFirstArgumentF(Compound exp,Frame cframe,Environment env,Globals globals) {
	{
	if (!(exp==Compound.nil || exp.cdr!=Compound.nil)) {
	cframe = cframe.addBinding(new Binding(SymbolCatalog.CaptionAlignmentSymbol,(Flowable)exp.car));
	return cframe;
} else {
	return KStream.theEmptyStream;
}
	}
}

	/// <summary>
	/// Call functor: the callee goes to UnwrapFunctorN, and the argument list goes to label 2.
	/// </summary>
	public Flowable UnwrapSexpGoal(Sexp exp,Frame cframe,Environment env,Globals globals) {
	{
	if ((exp=WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)(SymbolCatalog.CallSymbol))) != null) {
	return ContinueRestClausesB(((Compound)exp).cdr, cframe, env, globals);
} else {
	return KStream.theEmptyStream;
}
	}
}

	/// <summary>
	/// The callee is matched before the arguments; the arguments are checked only for frames where
	/// the callee matched.
	/// </summary>
	public Flowable ContinueRestClausesB(Compound exp,Frame cframe,Environment env,Globals globals) {
	{
	if (!(exp==Compound.nil)) {
	return UnwrapFunctorN(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this,2,new object[]{exp.cdr,env,globals}));
} else {
	return KStream.theEmptyStream;
}
	}
}

	/// <summary>
	/// Label 2: exactly one call argument, which must be a ParamList.
	/// </summary>
	public Flowable BindFirstArgumentG(Compound exp,Frame cframe,Environment env,Globals globals) {
	{
	if (!(exp==Compound.nil || exp.cdr!=Compound.nil)) {
	return UnwrapFunctorM(exp.car, cframe, env, globals);
} else {
	return KStream.theEmptyStream;
}
	}
}

	/// <summary>
	/// ParamList of exactly one item; BindFirstArgumentH binds that item to Index.
	/// </summary>
	public Flowable UnwrapFunctorM(Sexp exp,Frame cframe,Environment env,Globals globals) {
	{
	if ((exp=WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)(SymbolCatalog.ParamListSymbol))) != null) {
	return BindFirstArgumentH(((Compound)exp).cdr, cframe, env, globals);
} else {
	return KStream.theEmptyStream;
}
	}
}

	/// <summary>
	/// A ParamList with zero items or more than one fails at this point.
	/// </summary>
	public Flowable BindFirstArgumentH(Compound exp,Frame cframe,Environment env,Globals globals) {
	{
	if (!(exp==Compound.nil || exp.cdr!=Compound.nil)) {
	cframe = cframe.addBinding(new Binding(SymbolCatalog.IndexSymbol,(Flowable)exp.car));
	return cframe;
} else {
	return KStream.theEmptyStream;
}
	}
}

	/// <summary>
	/// DotAtom whose first part is another DotAtom; its remainder must be the ItemKey identifier
	/// checked at label 1.
	/// </summary>
	public Flowable UnwrapFunctorN(Sexp exp,Frame cframe,Environment env,Globals globals) {
	{
	if ((exp=WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)(SymbolCatalog.DotAtomSymbol))) != null) {
	return ContinueRestClausesC(((Compound)exp).cdr, cframe, env, globals);
} else {
	return KStream.theEmptyStream;
}
	}
}

	/// <summary>
	/// The inner DotAtom goes to UnwrapFunctorP, and the remainder is captured for label 1.
	/// </summary>
	public Flowable ContinueRestClausesC(Compound exp,Frame cframe,Environment env,Globals globals) {
	{
	if (!(exp==Compound.nil)) {
	return UnwrapFunctorP(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this,1,new object[]{exp.cdr,env,globals}));
} else {
	return KStream.theEmptyStream;
}
	}
}

	/// <summary>
	/// Label 1: exactly one part must remain, and it must be an Identifier.
	/// </summary>
	public Flowable BindFirstArgumentI(Compound exp,Frame cframe,Environment env,Globals globals) {
	{
	if (!(exp==Compound.nil || exp.cdr!=Compound.nil)) {
	return UnwrapFunctorO(exp.car, cframe, env, globals);
} else {
	return KStream.theEmptyStream;
}
	}
}

	/// <summary>
	/// Requires an Identifier functor and passes its arguments to RequireSingleAtomC.
	/// </summary>
	public Flowable UnwrapFunctorO(Sexp exp,Frame cframe,Environment env,Globals globals) {
	{
	if ((exp=WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)(SymbolCatalog.IdentifierSymbol))) != null) {
	return RequireSingleAtomC(((Compound)exp).cdr, cframe, env, globals);
} else {
	return KStream.theEmptyStream;
}
	}
}

	/// <summary>
	/// Succeeds only for a one-element list equal to ItemKey.
	/// </summary>
	public Flowable RequireSingleAtomC(Compound exp,Frame cframe,Environment env,Globals globals) {
	{
	if (!(exp==Compound.nil || exp.cdr!=Compound.nil || !exp.car.equalp((Sexp)(ConstantValues.ItemKey)))) {
	return cframe;
} else {
	return KStream.theEmptyStream;
}
	}
}

	/// <summary>
	/// DotAtom whose first part is the This/Component pair; its remainder is checked at label 0.
	/// </summary>
	public Flowable UnwrapFunctorP(Sexp exp,Frame cframe,Environment env,Globals globals) {
	{
	if ((exp=WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)(SymbolCatalog.DotAtomSymbol))) != null) {
	return ContinueRestClausesD(((Compound)exp).cdr, cframe, env, globals);
} else {
	return KStream.theEmptyStream;
}
	}
}

	/// <summary>
	/// The pair goes to UnwrapFunctorR, and the remainder is captured for label 0.
	/// </summary>
	public Flowable ContinueRestClausesD(Compound exp,Frame cframe,Environment env,Globals globals) {
	{
	if (!(exp==Compound.nil)) {
	return UnwrapFunctorR(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this,0,new object[]{exp.cdr,env,globals}));
} else {
	return KStream.theEmptyStream;
}
	}
}

	/// <summary>
	/// Label 0: exactly one part must remain, and it must be an Identifier.
	/// </summary>
	public Flowable BindFirstArgumentJ(Compound exp,Frame cframe,Environment env,Globals globals) {
	{
	if (!(exp==Compound.nil || exp.cdr!=Compound.nil)) {
	return UnwrapFunctorQ(exp.car, cframe, env, globals);
} else {
	return KStream.theEmptyStream;
}
	}
}

	/// <summary>
	/// Requires an Identifier functor and passes its arguments to RequireSingleAtomD.
	/// </summary>
	public Flowable UnwrapFunctorQ(Sexp exp,Frame cframe,Environment env,Globals globals) {
	{
	if ((exp=WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)(SymbolCatalog.IdentifierSymbol))) != null) {
	return RequireSingleAtomD(((Compound)exp).cdr, cframe, env, globals);
} else {
	return KStream.theEmptyStream;
}
	}
}

	/// <summary>
	/// Succeeds only for a one-element list equal to ColumnsKey.
	/// </summary>
	public Flowable RequireSingleAtomD(Compound exp,Frame cframe,Environment env,Globals globals) {
	{
	if (!(exp==Compound.nil || exp.cdr!=Compound.nil || !exp.car.equalp((Sexp)(ConstantValues.ColumnsKey)))) {
	return cframe;
} else {
	return KStream.theEmptyStream;
}
	}
}

	/// <summary>
	/// Innermost DotAtom of the read path: it must have exactly two parts.
	/// </summary>
	public Flowable UnwrapFunctorR(Sexp exp,Frame cframe,Environment env,Globals globals) {
	{
	if ((exp=WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)(SymbolCatalog.DotAtomSymbol))) != null) {
	return BindTwoArgumentsB(((Compound)exp).cdr, cframe, env, globals);
} else {
	return KStream.theEmptyStream;
}
	}
}

	/// <summary>
	/// Binds This and Component from the two parts; SolveRuleQueries builds the grid column name
	/// from them.
	/// </summary>
	public Flowable BindTwoArgumentsB(Compound exp,Frame cframe,Environment env,Globals globals) {
	{
	if (exp.Length()==2) {
	cframe = cframe.addBinding(new Binding(SymbolCatalog.ThisSymbol,(Flowable)exp.car));
	exp=exp.cdr;
	cframe = cframe.addBinding(new Binding(SymbolCatalog.ComponentSymbol,(Flowable)exp.car));
	exp=exp.cdr;
	return cframe;
} else {
	return KStream.theEmptyStream;
}
	}
}

	/// <summary>
	/// Resumes a match after flatmap. The label selects the continuation, state holds what was
	/// captured when the continuation was created (the remaining list or whole term, then env, then
	/// globals), and arg is the frame from the previous step. Labels 0 to 4 serve the column read,
	/// 5 to 10 the column assignment and 11 the generic assignment; any other label yields null.
	/// </summary>
	public override Flowable call(int label,Object[] state,Sexp arg) {
	return (Flowable)(
	(label==11) ? BindFirstArgument((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]) : (label==10) ? AddExpressionBinding((Sexp)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]) : (label==9) ? BindFirstArgumentB((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]) : (label==8) ? BindSingleArgumentA((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]) : (label==7) ? BindFirstArgumentC((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]) : (label==6) ? BindFirstArgumentD((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]) : (label==5) ? BindFirstArgumentE((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]) : (label==4) ? AddSexpFrame((Sexp)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]) : (label==3) ? BindFirstArgumentF((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]) : (label==2) ? BindFirstArgumentG((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]) : (label==1) ? BindFirstArgumentI((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]) : (label==0) ? BindFirstArgumentJ((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]) : (Flowable)null
	);
}

	/// <summary>
	/// Evaluates the branch that an ifinternalfunction selected: 57/58 come from SolveRuleQueries,
	/// 59/60 from DefineRuleBindings and 61/62 from SolveSecondaryClause. Labels 58 and 60 build
	/// the same Dot chain
	/// ResArrow(This).Id(GridColumnName).Id(HeaderKey).Id(AppearanceKey).Id(TextHAlignKey), with
	/// each Dot nested around the previous one, and 60 wraps it in Assign with
	/// CaptionAlignmentValue. Labels 57 and 59 both log CaptionAlignmentKey together with the
	/// expression.
	/// </summary>
	public override Flowable ifmethod(int label, Environment env,Globals globals) {
	return (Flowable)(
	(label==61) ? EvaluateInitialRules(env,globals) : (label==62) ? env.lookupVariable(SymbolCatalog.NopSymbol).apply(Compound.nil, null, globals) : (label==59) ? env.lookupVariable(SymbolCatalog.LogWasNotUpgradedSymbol).apply(((Sexp)(ConstantValues.CaptionAlignmentKey)).crossCons(env.lookupVariable(SymbolCatalog.ExpressionSymbol).crossCons(Compound.nil)), null, globals) : (label==60) ? env.lookupVariable(SymbolCatalog.AssignSymbol).apply(env.lookupVariable(SymbolCatalog.DotSymbol).apply(env.lookupVariable(SymbolCatalog.DotSymbol).apply(env.lookupVariable(SymbolCatalog.DotSymbol).apply(env.lookupVariable(SymbolCatalog.DotSymbol).apply(env.lookupVariable(SymbolCatalog.ResArrowSymbol).apply(env.lookupVariable(SymbolCatalog.ThisSymbol).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.IdSymbol).apply(env.lookupVariable(SymbolCatalog.GridColumnNameSymbol).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.IdSymbol).apply((ConstantValues.MappingEntry052!=null ? ConstantValues.MappingEntry052 : (ConstantValues.MappingEntry052=new Compound((Sexp)(ConstantValues.HeaderKey),Compound.nil))), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.IdSymbol).apply((ConstantValues.MappingEntry051!=null ? ConstantValues.MappingEntry051 : (ConstantValues.MappingEntry051=new Compound((Sexp)(ConstantValues.AppearanceKey),Compound.nil))), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.IdSymbol).apply((ConstantValues.MappingEntry056!=null ? ConstantValues.MappingEntry056 : (ConstantValues.MappingEntry056=new Compound((Sexp)(ConstantValues.TextHAlignKey),Compound.nil))), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.CaptionAlignmentValueSymbol).crossCons(Compound.nil)), null, globals) : (label==57) ? env.lookupVariable(SymbolCatalog.LogWasNotUpgradedSymbol).apply(((Sexp)(ConstantValues.CaptionAlignmentKey)).crossCons(env.lookupVariable(SymbolCatalog.ExpressionSymbol).crossCons(Compound.nil)), null, globals) : (label==58) ? env.lookupVariable(SymbolCatalog.DotSymbol).apply(env.lookupVariable(SymbolCatalog.DotSymbol).apply(env.lookupVariable(SymbolCatalog.DotSymbol).apply(env.lookupVariable(SymbolCatalog.DotSymbol).apply(env.lookupVariable(SymbolCatalog.ResArrowSymbol).apply(env.lookupVariable(SymbolCatalog.ThisSymbol).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.IdSymbol).apply(env.lookupVariable(SymbolCatalog.GridColumnNameSymbol).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.IdSymbol).apply((ConstantValues.MappingEntry052!=null ? ConstantValues.MappingEntry052 : (ConstantValues.MappingEntry052=new Compound((Sexp)(ConstantValues.HeaderKey),Compound.nil))), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.IdSymbol).apply((ConstantValues.MappingEntry051!=null ? ConstantValues.MappingEntry051 : (ConstantValues.MappingEntry051=new Compound((Sexp)(ConstantValues.AppearanceKey),Compound.nil))), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.IdSymbol).apply((ConstantValues.MappingEntry056!=null ? ConstantValues.MappingEntry056 : (ConstantValues.MappingEntry056=new Compound((Sexp)(ConstantValues.TextHAlignKey),Compound.nil))), null, globals).crossCons(Compound.nil)), null, globals) : (Flowable)null
	);
	}
}
}
