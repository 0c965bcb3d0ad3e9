/*
 * Rewrites a member access of the shape this.component.Columns.Item(index).ForeColor, whether it
 * is read as a value or appears as the target of a CompoundAssign. The result is a chain rooted at
 * ResArrow of this: it names a column whose name is built from the component name and the index,
 * then goes through CellAppearance to ForeColor. In the other IsDesignMode branch, the expression
 * is logged as not upgraded instead. apply binds its arguments under ExpressionSymbol, and Rewrite
 * then tries three patterns in turn: the read pattern, then the assignment pattern, then a
 * fallback that only logs. Each pattern is a chain of Match and Bind methods, and each method
 * checks one level of the tree. They pass a Frame of bindings along through flatmap; numbered
 * continuations re-enter through call, and the IsDesignMode branches re-enter through ifmethod.
 * Between matching and output, the Rewrite methods define FinalComponentName and GridColumnName in
 * the environment, and ifmethod reads them there.
 */
using Zenletia.VBUpgrade.Maps;
using System;
using Zenletia.VBUpgrade;

namespace Zenletia.VBUpgrade.Maps
{
				using Kablok = Zenletia.Kablok.Runtime;

				/// <summary>
				/// Closure atom with no fields of its own. All working state travels in the
				/// Environment given to the constructor, in the Frames built during matching, and
				/// in the state arrays handed to continuations.
				/// </summary>
				[Serializable]public class SSDataWidgets_B_Column_ForeColor:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
								public SSDataWidgets_B_Column_ForeColor(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : base(env) {}
								/// <summary>
								/// Entry point when the closure is applied. The exp parameter is
								/// not used. mmpat gets ExpressionSymbol, the args and the
								/// closure's env, and Rewrite reads ExpressionSymbol from the
								/// environment it returns.
								/// </summary>
								public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
												Zenletia.Kablok.Runtime.evaluator.environments.Environment matchEnv;
												matchEnv = null;
												matchEnv = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(SymbolCatalog.ExpressionSymbol, args, env);
												return Rewrite(matchEnv, globals);
								}
								/// <summary>
								/// Tries the read pattern, then the assignment pattern, then the
								/// fallback, and returns the output of the first one whose solution
								/// stream is not theEmptyStream. Each match starts from the empty
								/// PairFrame.nil. On success, only the first frame of the solution
								/// stream is adjoined to env. If a pattern could match in more than
								/// one way, the later frames are never looked at.
								/// </summary>
								public Zenletia.Kablok.Runtime.evaluator.streams.Flowable Rewrite(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
												// Only the head of the value bound to
												// ExpressionSymbol is matched. The patterns below
												// descend from this node.
												Zenletia.Kablok.Runtime.parser.sexpressions.Sexp head = env.lookupVariable(SymbolCatalog.ExpressionSymbol).getHead();
												Zenletia.Kablok.Runtime.evaluator.streams.Flowable solution = null;
												Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
												// The read pattern needs DotAtomSymbol as the top
												// functor, while the assignment pattern needs
												// CompoundAssignSymbol. A plain read reaches this
												// branch, and an assignment statement falls through
												// to the next.
												if( (solution = MatchForeColorRead(head, frame, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ) {
																// The adjoined frame carries This, Component, Index,
																// ForeColor and Expression, in the order the Bind
																// methods added them. RewriteForeColorRead and
																// ifmethod look these up.
																env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)solution.getHead());
																return RewriteForeColorRead(env, globals);
												}
												// Same steps as the read branch. The assignment
												// frame also binds Value to the right-hand side,
												// which case 70 of ifmethod needs.
												if( (solution = MatchForeColorAssignment(head, frame, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ) {
																env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)solution.getHead());
																return RewriteForeColorAssignment(env, globals);
												}
												// MatchFallback adds no bindings and returns the
												// frame it is given, here PairFrame.nil. So this
												// branch runs exactly when PairFrame.nil is a
												// different object from theEmptyStream.
												if( (solution = MatchFallback(head, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ) {
																env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)solution.getHead());
																// No Bind step ran for this branch, so
																// ExpressionSymbol still resolves to the value that
																// apply bound, not to the head alone. That value is
																// passed with ForeColorKey to LogWasNotUpgraded.
																return env.lookupVariable(SymbolCatalog.LogWasNotUpgradedSymbol).apply(ConstantValues.ForeColorKey.crossCons(env.lookupVariable(SymbolCatalog.ExpressionSymbol).crossCons(Kablok.parser.sexpressions.compounds.Compound.nil)), null, globals);
												}
												solution = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
												// Reached only when none of the three branches
												// produced a frame. The caller then receives
												// Compound.nil.
												return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
								}
								/// <summary>
								/// Catch-all pattern. It ignores expr, env and globals and hands
								/// back the incoming frame unchanged.
								/// </summary>
								public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFallback(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
								
								    return cframe;
								}
								/// <summary>
								/// Runs after Rewrite has adjoined the assignment frame. It defines
								/// three variables in order, and each one is forced with
								/// forceAllSolutions before the next is computed. ComponentRef is
								/// DotAtom applied to This and Component. FinalComponentName is
								/// AstToString of ResArrow(Component). GridColumnName is
								/// StringAppend of FinalComponentName, UltraGridColumnKey and
								/// NumberToString(Index). The third definition looks up the second,
								/// so their order must stay. Example: if the component prints as
								/// grid1 and Index is 2, GridColumnName is grid1, then the text of
								/// UltraGridColumnKey, then 2.
								/// </summary>
								public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RewriteForeColorAssignment(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
												((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolCatalog.ComponentRefSymbol, env.lookupVariable(SymbolCatalog.DotAtomSymbol).apply(env.lookupVariable(SymbolCatalog.ThisSymbol).crossCons(env.lookupVariable(SymbolCatalog.ComponentSymbol).crossCons(Kablok.parser.sexpressions.compounds.Compound.nil)), null, globals))).forceAllSolutions();
												((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolCatalog.FinalComponentNameSymbol, env.lookupVariable(SymbolCatalog.AstToStringSymbol).apply(env.lookupVariable(SymbolCatalog.ResArrowSymbol).apply(env.lookupVariable(SymbolCatalog.ComponentSymbol).crossCons(Kablok.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Kablok.parser.sexpressions.compounds.Compound.nil), null, globals))).forceAllSolutions();
												((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolCatalog.GridColumnNameSymbol, env.lookupVariable(SymbolCatalog.StringAppendSymbol).apply(env.lookupVariable(SymbolCatalog.FinalComponentNameSymbol).crossCons(ConstantValues.UltraGridColumnKey.crossCons(env.lookupVariable(SymbolCatalog.NumberToStringSymbol).apply(env.lookupVariable(SymbolCatalog.IndexSymbol).crossCons(Kablok.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Kablok.parser.sexpressions.compounds.Compound.nil))), null, globals))).forceAllSolutions();
												// The value of IsDesignMode is flatmapped into an
												// ifinternalfunction carrying labels 70 and 69. The
												// label chosen from that value comes back to
												// ifmethod with this env: 70 builds the rewritten
												// assignment, and 69 logs the statement as not
												// upgraded.
												return env.lookupVariable(SymbolCatalog.IsDesignModeSymbol).flatmap(new Kablok.utils.ifinternalfunction(70, 69, this, env, globals));
								}
								/// <summary>
								/// Matches CompoundAssign(target, value), where the target has the
								/// ForeColor member shape. Each surviving frame then goes through
								/// continuation 10, which binds Expression to the whole head.
								/// </summary>
								public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchForeColorAssignment(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
												Zenletia.Kablok.Runtime.evaluator.streams.Flowable solution = null;
												solution = MatchAssignmentFunctor(exp, cframe, env, globals);
												// The state array must keep the order expression,
												// environment, globals, because call casts state[0],
												// state[1] and state[2] in that order for every
												// label.
												return solution.flatmap(new Kablok.utils.GenericInternalFunction(this, 10, new object[] { exp, env, globals }));
								}
								/// <summary>
								/// Continuation 10. It never fails: it extends whatever frame
								/// arrives with Expression bound to the whole assignment node, so
								/// case 69 can log the original statement.
								/// </summary>
								public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindAssignmentExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
								
								    cframe = cframe.addBinding(new Kablok.evaluator.environments.Binding(SymbolCatalog.ExpressionSymbol, exp));
								    return cframe;
								}
								/// <summary>
								/// Checks that the node's functor is CompoundAssignSymbol. If it
								/// is, the node's argument list (cdr) goes to MatchAssignmentParts;
								/// otherwise the empty stream reports no match.
								/// </summary>
								public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAssignmentFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
								
								    if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.CompoundAssignSymbol)) != null) {
								        return MatchAssignmentParts(((Kablok.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
								    }
								    return Kablok.evaluator.streams.KStream.theEmptyStream;
								}
								/// <summary>
								/// Splits the assignment's arguments. The first must be the
								/// ForeColor member access, and the rest go through continuation 9
								/// to BindAssignedValue. An empty argument list fails at once.
								/// </summary>
								public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAssignmentParts(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
								
								    if (exp != Kablok.parser.sexpressions.compounds.Compound.nil ) {
								        return MatchAssignForeColorMember(exp.car, cframe, env, globals).flatmap(new Kablok.utils.GenericInternalFunction(this, 9, new object[] { exp.cdr, env, globals }));
								    }
								    return Kablok.evaluator.streams.KStream.theEmptyStream;
								}
								/// <summary>
								/// Continuation 9. Exactly one element must remain after the
								/// target, and it is bound to Value. For CompoundAssign(t, v), the
								/// remainder is (v), so Value is bound to v. A remainder of zero or
								/// of two or more elements returns the empty stream.
								/// </summary>
								public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindAssignedValue(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
								
								    if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) ) {
								        cframe = cframe.addBinding(new Kablok.evaluator.environments.Binding(SymbolCatalog.ValueSymbol, exp.car));
								        return cframe;
								    }
								    return Kablok.evaluator.streams.KStream.theEmptyStream;
								}
								/// <summary>
								/// Outermost member access of the assignment target. It must be a
								/// DotAtom whose first part is the Item call and whose remainder is
								/// the member name.
								/// </summary>
								public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAssignForeColorMember(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
								
								    if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.DotAtomSymbol)) != null) {
								        return MatchAssignForeColorParts(((Kablok.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
								    }
								    return Kablok.evaluator.streams.KStream.theEmptyStream;
								}
								/// <summary>
								/// The first part is matched by MatchAssignItemCall, and the
								/// remainder goes through continuation 8 to
								/// BindAssignForeColorName. The Item call and its index are
								/// therefore bound before the member name.
								/// </summary>
								public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAssignForeColorParts(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
								
								    if (exp != Kablok.parser.sexpressions.compounds.Compound.nil ) {
								        return MatchAssignItemCall(exp.car, cframe, env, globals).flatmap(new Kablok.utils.GenericInternalFunction(this, 8, new object[] { exp.cdr, env, globals }));
								    }
								    return Kablok.evaluator.streams.KStream.theEmptyStream;
								}
								/// <summary>
								/// Continuation 8. Exactly one member must follow the Item call,
								/// and it is bound to ForeColor as it stands. Unlike the Columns
								/// and Item steps, this step compares it with no key.
								/// </summary>
								public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindAssignForeColorName(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
								
								    if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) ) {
								        cframe = cframe.addBinding(new Kablok.evaluator.environments.Binding(SymbolCatalog.ForeColorSymbol, exp.car));
								        return cframe;
								    }
								    return Kablok.evaluator.streams.KStream.theEmptyStream;
								}
								/// <summary>
								/// Expects a CallSymbol node. In its cdr, the first element is the
								/// callee (the Item access) and the rest are the call's argument
								/// nodes.
								/// </summary>
								public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAssignItemCall(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
								
								    if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.CallSymbol)) != null) {
								        return MatchAssignItemCallParts(((Kablok.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
								    }
								    return Kablok.evaluator.streams.KStream.theEmptyStream;
								}
								/// <summary>
								/// The callee goes to MatchAssignItemMember. The remaining call
								/// arguments go through continuation 7 to MatchAssignItemArguments.
								/// </summary>
								public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAssignItemCallParts(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
								
								    if (exp != Kablok.parser.sexpressions.compounds.Compound.nil ) {
								        return MatchAssignItemMember(exp.car, cframe, env, globals).flatmap(new Kablok.utils.GenericInternalFunction(this, 7, new object[] { exp.cdr, env, globals }));
								    }
								    return Kablok.evaluator.streams.KStream.theEmptyStream;
								}
								/// <summary>
								/// Continuation 7. The call must carry exactly one argument node,
								/// and that node must be a ParamList. A call with no argument node
								/// or with extra nodes fails.
								/// </summary>
								public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAssignItemArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
								
								    if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) ) {
								        return MatchAssignParamList(exp.car, cframe, env, globals);
								    }
								    return Kablok.evaluator.streams.KStream.theEmptyStream;
								}
								/// <summary>
								/// Unwraps the ParamList and passes its contents to
								/// BindAssignColumnIndex.
								/// </summary>
								public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAssignParamList(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
								
								    if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ParamListSymbol)) != null) {
								        return BindAssignColumnIndex(((Kablok.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
								    }
								    return Kablok.evaluator.streams.KStream.theEmptyStream;
								}
								/// <summary>
								/// The ParamList must hold exactly one element, which is bound to
								/// Index. Item(a, b) and Item() do not match. Index keeps the tree
								/// node, and RewriteForeColorAssignment turns it into text later
								/// with NumberToString.
								/// </summary>
								public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindAssignColumnIndex(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
								
								    if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) ) {
								        cframe = cframe.addBinding(new Kablok.evaluator.environments.Binding(SymbolCatalog.IndexSymbol, exp.car));
								        return cframe;
								    }
								    return Kablok.evaluator.streams.KStream.theEmptyStream;
								}
								/// <summary>
								/// Callee of the Item call. It must be a DotAtom whose first part
								/// is the Columns access and whose remainder names Item.
								/// </summary>
								public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAssignItemMember(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
								
								    if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.DotAtomSymbol)) != null) {
								        return MatchAssignItemMemberParts(((Kablok.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
								    }
								    return Kablok.evaluator.streams.KStream.theEmptyStream;
								}
								/// <summary>
								/// The first part goes to MatchAssignColumnsMember, and the
								/// remainder goes through continuation 6 to MatchAssignItemName.
								/// </summary>
								public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAssignItemMemberParts(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
								
								    if (exp != Kablok.parser.sexpressions.compounds.Compound.nil ) {
								        return MatchAssignColumnsMember(exp.car, cframe, env, globals).flatmap(new Kablok.utils.GenericInternalFunction(this, 6, new object[] { exp.cdr, env, globals }));
								    }
								    return Kablok.evaluator.streams.KStream.theEmptyStream;
								}
								/// <summary>
								/// Continuation 6. Exactly one trailing element is allowed, and it
								/// must be an Identifier.
								/// </summary>
								public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAssignItemName(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
								
								    if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) ) {
								        return MatchAssignItemIdentifier(exp.car, cframe, env, globals);
								    }
								    return Kablok.evaluator.streams.KStream.theEmptyStream;
								}
								/// <summary>
								/// Unwraps the Identifier node so that its contents can be compared
								/// with ItemKey.
								/// </summary>
								public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAssignItemIdentifier(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
								
								    if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.IdentifierSymbol)) != null) {
								        return MatchAssignItemKey(((Kablok.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
								    }
								    return Kablok.evaluator.streams.KStream.theEmptyStream;
								}
								/// <summary>
								/// Succeeds only when the Identifier holds exactly one element and
								/// equalp finds it equal to ItemKey. It adds no binding and returns
								/// the frame unchanged, so it acts purely as a filter on the
								/// stream.
								/// </summary>
								public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAssignItemKey(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
								
								    if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) && (exp.car.equalp(ConstantValues.ItemKey)) ) {
								        return cframe;
								    }
								    return Kablok.evaluator.streams.KStream.theEmptyStream;
								}
								/// <summary>
								/// The Columns access. It must be a DotAtom whose first part is the
								/// component access and whose remainder names Columns.
								/// </summary>
								public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAssignColumnsMember(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
								
								    if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.DotAtomSymbol)) != null) {
								        return MatchAssignColumnsMemberParts(((Kablok.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
								    }
								    return Kablok.evaluator.streams.KStream.theEmptyStream;
								}
								/// <summary>
								/// The first part goes to MatchAssignComponentMember, and the
								/// remainder goes through continuation 5 to MatchAssignColumnsName.
								/// </summary>
								public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAssignColumnsMemberParts(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
								
								    if (exp != Kablok.parser.sexpressions.compounds.Compound.nil ) {
								        return MatchAssignComponentMember(exp.car, cframe, env, globals).flatmap(new Kablok.utils.GenericInternalFunction(this, 5, new object[] { exp.cdr, env, globals }));
								    }
								    return Kablok.evaluator.streams.KStream.theEmptyStream;
								}
								/// <summary>
								/// Continuation 5. Exactly one trailing element is allowed, and it
								/// must be an Identifier.
								/// </summary>
								public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAssignColumnsName(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
								
								    if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) ) {
								        return MatchAssignColumnsIdentifier(exp.car, cframe, env, globals);
								    }
								    return Kablok.evaluator.streams.KStream.theEmptyStream;
								}
								/// <summary>
								/// Unwraps the Identifier so that MatchAssignColumnsKey can compare
								/// its contents with ColumnsKey.
								/// </summary>
								public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAssignColumnsIdentifier(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
								
								    if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.IdentifierSymbol)) != null) {
								        return MatchAssignColumnsKey(((Kablok.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
								    }
								    return Kablok.evaluator.streams.KStream.theEmptyStream;
								}
								/// <summary>
								/// A filter like MatchAssignItemKey. It needs a single element that
								/// equalp matches against ColumnsKey, and it passes the frame
								/// through without new bindings.
								/// </summary>
								public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAssignColumnsKey(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
								
								    if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) && (exp.car.equalp(ConstantValues.ColumnsKey)) ) {
								        return cframe;
								    }
								    return Kablok.evaluator.streams.KStream.theEmptyStream;
								}
								/// <summary>
								/// Innermost DotAtom of the target. BindAssignComponent splits it
								/// into its owner and the component.
								/// </summary>
								public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAssignComponentMember(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
								
								    if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.DotAtomSymbol)) != null) {
								        return BindAssignComponent(((Kablok.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
								    }
								    return Kablok.evaluator.streams.KStream.theEmptyStream;
								}
								/// <summary>
								/// Uses Length instead of nil checks and requires exactly two
								/// parts. The first is bound to This and the second to Component.
								/// For example, DotAtom(a, b) binds This to a and Component to b,
								/// while a DotAtom with three parts fails. These are the first
								/// bindings added to the frame.
								/// </summary>
								public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindAssignComponent(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
								
								    if (exp.Length() == 2 ) {
								        cframe = cframe.addBinding(new Kablok.evaluator.environments.Binding(SymbolCatalog.ThisSymbol, exp.car));
								        exp = exp.cdr;
								        cframe = cframe.addBinding(new Kablok.evaluator.environments.Binding(SymbolCatalog.ComponentSymbol, exp.car));
								        exp = exp.cdr;
								        return cframe;
								    }
								    return Kablok.evaluator.streams.KStream.theEmptyStream;
								}
								/// <summary>
								/// Makes the same three definitions as RewriteForeColorAssignment,
								/// in the same order and with the same dependency of GridColumnName
								/// on FinalComponentName. Here the IsDesignMode branch uses labels
								/// 68 and 67, so the output is the bare chain ending in ForeColor
								/// instead of an assignment. The read frame has no Value binding,
								/// and nothing on this path looks one up.
								/// </summary>
								public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RewriteForeColorRead(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
												((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolCatalog.ComponentRefSymbol, env.lookupVariable(SymbolCatalog.DotAtomSymbol).apply(env.lookupVariable(SymbolCatalog.ThisSymbol).crossCons(env.lookupVariable(SymbolCatalog.ComponentSymbol).crossCons(Kablok.parser.sexpressions.compounds.Compound.nil)), null, globals))).forceAllSolutions();
												((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolCatalog.FinalComponentNameSymbol, env.lookupVariable(SymbolCatalog.AstToStringSymbol).apply(env.lookupVariable(SymbolCatalog.ResArrowSymbol).apply(env.lookupVariable(SymbolCatalog.ComponentSymbol).crossCons(Kablok.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Kablok.parser.sexpressions.compounds.Compound.nil), null, globals))).forceAllSolutions();
												((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolCatalog.GridColumnNameSymbol, env.lookupVariable(SymbolCatalog.StringAppendSymbol).apply(env.lookupVariable(SymbolCatalog.FinalComponentNameSymbol).crossCons(ConstantValues.UltraGridColumnKey.crossCons(env.lookupVariable(SymbolCatalog.NumberToStringSymbol).apply(env.lookupVariable(SymbolCatalog.IndexSymbol).crossCons(Kablok.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Kablok.parser.sexpressions.compounds.Compound.nil))), null, globals))).forceAllSolutions();
												// Label 68 yields the rewritten read and label 67
												// logs the expression as not upgraded. Which one
												// runs depends on the value of IsDesignMode.
												return env.lookupVariable(SymbolCatalog.IsDesignModeSymbol).flatmap(new Kablok.utils.ifinternalfunction(68, 67, this, env, globals));
								}
								/// <summary>
								/// Matches the read form directly on the head, with no
								/// CompoundAssign wrapper. Every frame that survives the member
								/// chain goes through continuation 4, which binds Expression to the
								/// whole head.
								/// </summary>
								public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchForeColorRead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
												Zenletia.Kablok.Runtime.evaluator.streams.Flowable solution = null;
												solution = MatchReadForeColorMember(exp, cframe, env, globals);
												return solution.flatmap(new Kablok.utils.GenericInternalFunction(this, 4, new object[] { exp, env, globals }));
								}
								/// <summary>
								/// Continuation 4. It never fails and only adds Expression, bound
								/// to the full read node, for use by case 67.
								/// </summary>
								public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindReadExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
								
								    cframe = cframe.addBinding(new Kablok.evaluator.environments.Binding(SymbolCatalog.ExpressionSymbol, exp));
								    return cframe;
								}
								/// <summary>
								/// Top of the read chain. It has the same shape as the assignment
								/// target, and every Read method below mirrors its Assign
								/// counterpart but uses continuation labels 0 to 3 instead of 5 to
								/// 8. Trace for a.b.Columns.Item(3).X: the outer DotAtom splits
								/// into the Call and X. The Call splits into a DotAtom and
								/// ParamList(3). That DotAtom splits into another DotAtom and
								/// Identifier(Item). That one splits into DotAtom(a, b) and
								/// Identifier(Columns). The final frame binds This=a, Component=b,
								/// Index=3 and ForeColor=X.
								/// </summary>
								public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchReadForeColorMember(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
								
								    if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.DotAtomSymbol)) != null) {
								        return MatchReadForeColorParts(((Kablok.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
								    }
								    return Kablok.evaluator.streams.KStream.theEmptyStream;
								}
								/// <summary>
								/// The first part goes to MatchReadItemCall, and the remainder goes
								/// through continuation 3 to BindReadForeColorName.
								/// </summary>
								public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchReadForeColorParts(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
								
								    if (exp != Kablok.parser.sexpressions.compounds.Compound.nil ) {
								        return MatchReadItemCall(exp.car, cframe, env, globals).flatmap(new Kablok.utils.GenericInternalFunction(this, 3, new object[] { exp.cdr, env, globals }));
								    }
								    return Kablok.evaluator.streams.KStream.theEmptyStream;
								}
								/// <summary>
								/// Continuation 3. It binds the single member after the Item call
								/// to ForeColor without comparing it with a key. Zero or several
								/// trailing members return the empty stream.
								/// </summary>
								public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindReadForeColorName(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
								
								    if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) ) {
								        cframe = cframe.addBinding(new Kablok.evaluator.environments.Binding(SymbolCatalog.ForeColorSymbol, exp.car));
								        return cframe;
								    }
								    return Kablok.evaluator.streams.KStream.theEmptyStream;
								}
								/// <summary>
								/// Expects a CallSymbol node, whose callee is the Item access and
								/// whose remaining elements are the argument nodes.
								/// </summary>
								public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchReadItemCall(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
								
								    if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.CallSymbol)) != null) {
								        return MatchReadItemCallParts(((Kablok.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
								    }
								    return Kablok.evaluator.streams.KStream.theEmptyStream;
								}
								/// <summary>
								/// The callee goes to MatchReadItemMember, and the argument nodes
								/// go through continuation 2 to MatchReadItemArguments.
								/// </summary>
								public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchReadItemCallParts(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
								
								    if (exp != Kablok.parser.sexpressions.compounds.Compound.nil ) {
								        return MatchReadItemMember(exp.car, cframe, env, globals).flatmap(new Kablok.utils.GenericInternalFunction(this, 2, new object[] { exp.cdr, env, globals }));
								    }
								    return Kablok.evaluator.streams.KStream.theEmptyStream;
								}
								/// <summary>
								/// Continuation 2. Exactly one argument node is allowed, and it
								/// must be a ParamList.
								/// </summary>
								public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchReadItemArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
								
								    if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) ) {
								        return MatchReadParamList(exp.car, cframe, env, globals);
								    }
								    return Kablok.evaluator.streams.KStream.theEmptyStream;
								}
								/// <summary>
								/// Unwraps the ParamList for BindReadColumnIndex.
								/// </summary>
								public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchReadParamList(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
								
								    if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ParamListSymbol)) != null) {
								        return BindReadColumnIndex(((Kablok.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
								    }
								    return Kablok.evaluator.streams.KStream.theEmptyStream;
								}
								/// <summary>
								/// Binds the only element of the ParamList to Index. A ParamList
								/// with zero or several elements fails, so Item(i, j) is not
								/// rewritten by the read pattern.
								/// </summary>
								public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindReadColumnIndex(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
								
								    if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) ) {
								        cframe = cframe.addBinding(new Kablok.evaluator.environments.Binding(SymbolCatalog.IndexSymbol, exp.car));
								        return cframe;
								    }
								    return Kablok.evaluator.streams.KStream.theEmptyStream;
								}
								/// <summary>
								/// Callee of the Item call. It must be a DotAtom whose first part
								/// is the Columns access.
								/// </summary>
								public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchReadItemMember(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
								
								    if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.DotAtomSymbol)) != null) {
								        return MatchReadItemMemberParts(((Kablok.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
								    }
								    return Kablok.evaluator.streams.KStream.theEmptyStream;
								}
								/// <summary>
								/// The first part goes to MatchReadColumnsMember, and the remainder
								/// goes through continuation 1 to MatchReadItemName.
								/// </summary>
								public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchReadItemMemberParts(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
								
								    if (exp != Kablok.parser.sexpressions.compounds.Compound.nil ) {
								        return MatchReadColumnsMember(exp.car, cframe, env, globals).flatmap(new Kablok.utils.GenericInternalFunction(this, 1, new object[] { exp.cdr, env, globals }));
								    }
								    return Kablok.evaluator.streams.KStream.theEmptyStream;
								}
								/// <summary>
								/// Continuation 1. It accepts exactly one trailing element, which
								/// must be an Identifier.
								/// </summary>
								public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchReadItemName(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
								
								    if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) ) {
								        return MatchReadItemIdentifier(exp.car, cframe, env, globals);
								    }
								    return Kablok.evaluator.streams.KStream.theEmptyStream;
								}
								/// <summary>
								/// Unwraps the Identifier for comparison with ItemKey.
								/// </summary>
								public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchReadItemIdentifier(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
								
								    if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.IdentifierSymbol)) != null) {
								        return MatchReadItemKey(((Kablok.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
								    }
								    return Kablok.evaluator.streams.KStream.theEmptyStream;
								}
								/// <summary>
								/// A filter only. It needs a single element that equalp matches
								/// against ItemKey, and it returns the frame with no new binding.
								/// </summary>
								public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchReadItemKey(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
								
								    if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) && (exp.car.equalp(ConstantValues.ItemKey)) ) {
								        return cframe;
								    }
								    return Kablok.evaluator.streams.KStream.theEmptyStream;
								}
								/// <summary>
								/// The Columns access. It must be a DotAtom whose first part is the
								/// component access.
								/// </summary>
								public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchReadColumnsMember(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
								
								    if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.DotAtomSymbol)) != null) {
								        return MatchReadColumnsMemberParts(((Kablok.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
								    }
								    return Kablok.evaluator.streams.KStream.theEmptyStream;
								}
								/// <summary>
								/// The first part goes to MatchReadComponentMember, and the
								/// remainder goes through continuation 0 to MatchReadColumnsName.
								/// </summary>
								public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchReadColumnsMemberParts(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
								
								    if (exp != Kablok.parser.sexpressions.compounds.Compound.nil ) {
								        return MatchReadComponentMember(exp.car, cframe, env, globals).flatmap(new Kablok.utils.GenericInternalFunction(this, 0, new object[] { exp.cdr, env, globals }));
								    }
								    return Kablok.evaluator.streams.KStream.theEmptyStream;
								}
								/// <summary>
								/// Continuation 0. It accepts exactly one trailing element, which
								/// must be an Identifier.
								/// </summary>
								public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchReadColumnsName(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
								
								    if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) ) {
								        return MatchReadColumnsIdentifier(exp.car, cframe, env, globals);
								    }
								    return Kablok.evaluator.streams.KStream.theEmptyStream;
								}
								/// <summary>
								/// Unwraps the Identifier for comparison with ColumnsKey.
								/// </summary>
								public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchReadColumnsIdentifier(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
								
								    if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.IdentifierSymbol)) != null) {
								        return MatchReadColumnsKey(((Kablok.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
								    }
								    return Kablok.evaluator.streams.KStream.theEmptyStream;
								}
								/// <summary>
								/// A filter only. It needs a single element that equalp matches
								/// against ColumnsKey, and it leaves the frame unchanged.
								/// </summary>
								public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchReadColumnsKey(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
								
								    if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) && (exp.car.equalp(ConstantValues.ColumnsKey)) ) {
								        return cframe;
								    }
								    return Kablok.evaluator.streams.KStream.theEmptyStream;
								}
								/// <summary>
								/// Innermost DotAtom of the read chain. BindReadComponent splits
								/// it.
								/// </summary>
								public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchReadComponentMember(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
								
								    if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.DotAtomSymbol)) != null) {
								        return BindReadComponent(((Kablok.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
								    }
								    return Kablok.evaluator.streams.KStream.theEmptyStream;
								}
								/// <summary>
								/// Requires exactly two parts, checked with Length. It binds This
								/// to the first and Component to the second; three or more parts
								/// fail.
								/// </summary>
								public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindReadComponent(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
								
								    if (exp.Length() == 2 ) {
								        cframe = cframe.addBinding(new Kablok.evaluator.environments.Binding(SymbolCatalog.ThisSymbol, exp.car));
								        exp = exp.cdr;
								        cframe = cframe.addBinding(new Kablok.evaluator.environments.Binding(SymbolCatalog.ComponentSymbol, exp.car));
								        exp = exp.cdr;
								        return cframe;
								    }
								    return Kablok.evaluator.streams.KStream.theEmptyStream;
								}
								/// <summary>
								/// Dispatch for the continuations created with
								/// GenericInternalFunction. The label picks the method. state
								/// supplies, in order, the expression or remaining list, the
								/// environment and the globals. arg is the frame produced by the
								/// previous match step. Labels 5 to 10 belong to the assignment
								/// chain and 0 to 4 to the read chain. For any other label, r stays
								/// null and null is returned. A label here must match the number
								/// passed where its GenericInternalFunction is built.
								/// </summary>
								public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
									Zenletia.Kablok.Runtime.evaluator.streams.Flowable r = null;
									switch (label) {
										// state[0] is the whole head, not a remainder list, so
										// this case casts it to Sexp instead of Compound. Case 4
										// does the same.
										case 10:
														r = BindAssignmentExpression((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
														break;
										// state[0] is the exp.cdr remainder saved by
										// MatchAssignmentParts, so the Compound cast matches what
										// was stored.
										case 9:
														r = BindAssignedValue((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
														break;
										case 8:
														r = BindAssignForeColorName((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
														break;
										case 7:
														r = MatchAssignItemArguments((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
														break;
										case 6:
														r = MatchAssignItemName((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
														break;
										case 5:
														r = MatchAssignColumnsName((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
														break;
										case 4:
														r = BindReadExpression((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
														break;
										case 3:
														r = BindReadForeColorName((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
														break;
										case 2:
														r = MatchReadItemArguments((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
														break;
										case 1:
														r = MatchReadItemName((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
														break;
										case 0:
														r = MatchReadColumnsName((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
														break;
									}
									return r;
								}
								/// <summary>
								/// Second half of the IsDesignMode branches. Each Rewrite method
								/// gives ifinternalfunction one pair of labels, and the chosen
								/// label arrives here with the environment that holds This,
								/// GridColumnName and Expression, plus Value for assignments. For
								/// any other label, null is returned.
								/// </summary>
								public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable ifmethod(int label, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
									Zenletia.Kablok.Runtime.evaluator.streams.Flowable r = null;
									switch (label) {
										// The assignment is not rewritten. ForeColorKey and the
										// bound Expression are reported through LogWasNotUpgraded
										// instead.
										case 69:
														r = env.lookupVariable(SymbolCatalog.LogWasNotUpgradedSymbol).apply(ConstantValues.ForeColorKey.crossCons(env.lookupVariable(SymbolCatalog.ExpressionSymbol).crossCons(Kablok.parser.sexpressions.compounds.Compound.nil)), null, globals);
														break;

										// Builds Dot(Dot(Dot(ResArrow(This), Id(GridColumnName)),
										// Id(CellAppearance)), Id(ForeColor)) and wraps it in an
										// Assign whose right side is FromOleColor(Value).
										case 70: {
														// The column is addressed by the built
														// GridColumnName, not by the original
														// Columns.Item(index) expression. Index reaches the
														// output only through that name.
														Zenletia.Kablok.Runtime.evaluator.streams.Flowable columnRef = env.lookupVariable(SymbolCatalog.DotSymbol).apply(env.lookupVariable(SymbolCatalog.ResArrowSymbol).apply(env.lookupVariable(SymbolCatalog.ThisSymbol).crossCons(Kablok.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.IdSymbol).apply(env.lookupVariable(SymbolCatalog.GridColumnNameSymbol).crossCons(Kablok.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Kablok.parser.sexpressions.compounds.Compound.nil)), null, globals);
														// MappingEntry057 is created on first use and reused
														// afterwards. Cases 68 and 70 share it, so either
														// one may be the first to create it.
														Kablok.parser.sexpressions.compounds.Compound cellAppearance = ConstantValues.MappingEntry057 ?? (ConstantValues.MappingEntry057 = new Kablok.parser.sexpressions.compounds.Compound(ConstantValues.CellAppearanceKey, Kablok.parser.sexpressions.compounds.Compound.nil));
														Zenletia.Kablok.Runtime.evaluator.streams.Flowable appearanceRef = env.lookupVariable(SymbolCatalog.DotSymbol).apply(columnRef.crossCons(env.lookupVariable(SymbolCatalog.IdSymbol).apply(cellAppearance, null, globals).crossCons(Kablok.parser.sexpressions.compounds.Compound.nil)), null, globals);
														// MappingEntry046 is cached the same way, holding a
														// one-element list with ForeColorKey for the Id
														// call.
														Kablok.parser.sexpressions.compounds.Compound foreColor = ConstantValues.MappingEntry046 ?? (ConstantValues.MappingEntry046 = new Kablok.parser.sexpressions.compounds.Compound(ConstantValues.ForeColorKey, Kablok.parser.sexpressions.compounds.Compound.nil));
														Zenletia.Kablok.Runtime.evaluator.streams.Flowable foreColorRef = env.lookupVariable(SymbolCatalog.DotSymbol).apply(appearanceRef.crossCons(env.lookupVariable(SymbolCatalog.IdSymbol).apply(foreColor, null, globals).crossCons(Kablok.parser.sexpressions.compounds.Compound.nil)), null, globals);
														// For a source statement x.ForeColor = v, the output
														// is Assign(chain ending in ForeColor,
														// FromOleColor(v)). v comes from the Value binding
														// made by BindAssignedValue.
														r = env.lookupVariable(SymbolCatalog.AssignSymbol).apply(foreColorRef.crossCons(env.lookupVariable(SymbolCatalog.FromOleColorSymbol).apply(env.lookupVariable(SymbolCatalog.ValueSymbol).crossCons(Kablok.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Kablok.parser.sexpressions.compounds.Compound.nil)), null, globals);
														break;
										}

										// Read counterpart of case 69. It logs ForeColorKey and
										// the matched read expression instead of rewriting it.
										case 67:
														r = env.lookupVariable(SymbolCatalog.LogWasNotUpgradedSymbol).apply(ConstantValues.ForeColorKey.crossCons(env.lookupVariable(SymbolCatalog.ExpressionSymbol).crossCons(Kablok.parser.sexpressions.compounds.Compound.nil)), null, globals);
														break;
										// Builds the same chain as case 70 down to
										// CellAppearance.ForeColor, but returns the chain itself.
										// There is no Assign and no Value lookup.
										case 68: {
														Zenletia.Kablok.Runtime.evaluator.streams.Flowable columnRef = env.lookupVariable(SymbolCatalog.DotSymbol).apply(env.lookupVariable(SymbolCatalog.ResArrowSymbol).apply(env.lookupVariable(SymbolCatalog.ThisSymbol).crossCons(Kablok.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.IdSymbol).apply(env.lookupVariable(SymbolCatalog.GridColumnNameSymbol).crossCons(Kablok.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Kablok.parser.sexpressions.compounds.Compound.nil)), null, globals);
														Kablok.parser.sexpressions.compounds.Compound cellAppearance = ConstantValues.MappingEntry057 ?? (ConstantValues.MappingEntry057 = new Kablok.parser.sexpressions.compounds.Compound(ConstantValues.CellAppearanceKey, Kablok.parser.sexpressions.compounds.Compound.nil));
														Zenletia.Kablok.Runtime.evaluator.streams.Flowable appearanceRef = env.lookupVariable(SymbolCatalog.DotSymbol).apply(columnRef.crossCons(env.lookupVariable(SymbolCatalog.IdSymbol).apply(cellAppearance, null, globals).crossCons(Kablok.parser.sexpressions.compounds.Compound.nil)), null, globals);
														Kablok.parser.sexpressions.compounds.Compound foreColor = ConstantValues.MappingEntry046 ?? (ConstantValues.MappingEntry046 = new Kablok.parser.sexpressions.compounds.Compound(ConstantValues.ForeColorKey, Kablok.parser.sexpressions.compounds.Compound.nil));
														// This chain becomes the replacement for the
														// original read expression.
														r = env.lookupVariable(SymbolCatalog.DotSymbol).apply(appearanceRef.crossCons(env.lookupVariable(SymbolCatalog.IdSymbol).apply(foreColor, null, globals).crossCons(Kablok.parser.sexpressions.compounds.Compound.nil)), null, globals);
														break;
										}

									}
									return r;
								}
								
				}
}
