/*
 * Matches a parsed expression against two tree patterns and, for a match, builds a replacement
 * expression or a log entry. apply binds the argument under ExpressionSymbol, and EvaluateClauses
 * then tries three clauses in order. The first is a read pattern,
 * DotAtom(Call(DotAtom(DotAtom(DotAtom(This, Component), Identifier ColumnsKey), Identifier
 * ItemKey), ParamList(Index)), Case). The second is the same shape as the left side of a
 * CompoundAssign with a bound Value, and the last is a catch-all that logs the expression through
 * LogWasNotUpgradedSymbol. Each pattern is a chain of MatchFunctorHead/MatchArgumentList methods
 * returning streams of frames, where a failure is KStream.theEmptyStream, and the continuation
 * labels passed to GenericInternalFunction come back through call. A matched clause defines
 * ComponentRef, FinalComponentName, GridColumnName and, for assignments, CharacterCasing, and then
 * lets IsDesignMode choose an ifmethod branch (labels 87 to 90).
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade.Maps {
/// <summary>
/// Closure the runtime applies to one expression; it declares no fields of its own and keeps every
/// matched value in frames adjoined to the environment it inherits from ClosureAtom.
/// </summary>
[Serializable]
 public class SSDataWidgets_B_Column_Case : ClosureAtom {
 /// <summary>
 /// Passes the enclosing environment to ClosureAtom; apply later reads it as env to build the local
 /// environment for matching.
 /// </summary>
 public SSDataWidgets_B_Column_Case (Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : base (env) {}
/// <summary>
/// Entry point: binds the argument list, then returns whatever stream EvaluateClauses produces;
/// globals is threaded unchanged into every apply made below.
/// </summary>
public override Flowable apply (Compound args, Flowable exp, Globals globals) {

		Zenletia.Kablok.Runtime.evaluator.environments.Environment localenv = null;
		// MUtils.mmpat matches args against the single-variable pattern ExpressionSymbol in the
		// closure environment; EvaluateClauses looks up that same symbol in the result, so the two
		// must stay in step.
		localenv = MUtils.mmpat(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.ExpressionSymbol, args, env);
		return EvaluateClauses(localenv, globals);

	}
/// <summary>
/// Tries three clauses in a fixed order and returns the body of the first that matches. Each
/// matcher starts from an empty PairFrame; on success only the head frame of its result stream is
/// adjoined, making its bindings (This, Component, Index, Case, Expression and, for assignments,
/// Value) visible as variables to the clause body.
/// </summary>
public  Flowable EvaluateClauses (Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
// The variable holds a stream, so getHead takes its first value as the expression tree to match.
Sexp subject = env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.ExpressionSymbol).getHead();
Flowable result  = null;
// Both pattern clauses start from this empty frame; bindings accumulate as the matchers descend
// into the tree.
Frame cframe = PairFrame.nil;
// Clause one, a plain member read on an indexed item of the Columns collection; on a match,
// DefineSolutionBindings defines the derived names and picks the design-mode branch.
if((result = EvaluateSubjectClause(subject, cframe, env, globals)) != KStream.theEmptyStream) {
env = env.adjoin((Frame)result.getHead());
return DefineSolutionBindings(env, globals);
} else {if((result = ExpandFirstPattern(subject, cframe, env, globals)) != KStream.theEmptyStream) {
env = env.adjoin((Frame)result.getHead());
return DefineLocalBindings(env, globals);
} else {if((result = KeepFrame(subject, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
env = env.adjoin((Frame)result.getHead());
// Logs the unhandled expression by applying LogWasNotUpgradedSymbol to the two-element list
// (CaseKey expression) built with crossCons onto Compound.nil; the expression comes from the
// binding made in apply, since KeepFrame adds none.
return env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.LogWasNotUpgradedSymbol).apply(((Sexp)priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.ConstantValues.CaseKey).crossCons(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.ExpressionSymbol).crossCons(Compound.nil)), null, globals);
} else {
return Compound.nil;
}
}
}
	}
/// <summary>
/// Catch-all matcher that accepts any expression without adding bindings, by returning the incoming
/// frame unchanged.
/// </summary>
public Flowable KeepFrame (Sexp expr, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
return cframe;
}
/// <summary>
/// Body of the assignment clause. It defines ComponentRef as DotAtom applied to (This Component),
/// FinalComponentName as AstToString of ResArrow of Component, and GridColumnName as StringAppend
/// of FinalComponentName, UltraGridColumnKey and NumberToString of Index. It then defines
/// CharacterCasing from EvaluateTailClauses. GridColumnName reads FinalComponentName and each
/// definition is forced before the next, so this order must stay. Example: for a name string N and
/// Index 3, GridColumnName is N, UltraGridColumnKey and the string NumberToString makes of 3,
/// appended in that order.
/// </summary>
public Flowable DefineLocalBindings (Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
((Sexp)env.defineVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.ComponentRefSymbol, env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.DotAtomSymbol).apply(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.ThisSymbol).crossCons(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.ComponentSymbol).crossCons(Compound.nil)), null, globals))).forceAllSolutions();
((Sexp)env.defineVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.FinalComponentNameSymbol, env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.AstToStringSymbol).apply(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.ResArrowSymbol).apply(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.ComponentSymbol).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals))).forceAllSolutions();
((Sexp)env.defineVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.GridColumnNameSymbol, env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.StringAppendSymbol).apply(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.FinalComponentNameSymbol).crossCons(((Sexp)priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.ConstantValues.UltraGridColumnKey).crossCons(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.NumberToStringSymbol).apply(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.IndexSymbol).crossCons(Compound.nil), null, globals).crossCons(Compound.nil))), null, globals))).forceAllSolutions();
((Sexp)env.defineVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.CharacterCasingSymbol, EvaluateTailClauses(env, globals))).forceAllSolutions();
// IsDesignMode is a stream; flatmap with ifinternalfunction(90, 89) sends control to ifmethod
// label 90, which emits the CharacterCasing assignment, or to label 89, which logs the expression,
// depending on that value.
return env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.IsDesignModeSymbol).flatmap(new ifinternalfunction(90, 89, this, env, globals));
	}
/// <summary>
/// Maps the bound Value to a casing name with equality tests tried in order. ZeroValue gives
/// NormalCasingName, OneValue gives UpperCaseCasingName and TwoValue gives LowerCaseCasingName. Any
/// other value is accepted by AddHeadBinding and also gives NormalCasingName. Each result is Id
/// applied to a one-element list holding that name. Example: a Value equal to TwoValue fails the
/// first two tests and returns the LowerCaseCasingName entry.
/// </summary>
public Flowable EvaluateTailClauses (Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
// Value is bound only by BindFirstArgument in the assignment clause, so this method relies on that
// clause having matched; getHead takes the first value of its stream.
Sexp value = env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.ValueSymbol).getHead();
Flowable result  = null;
// Each test starts from a fresh empty frame, independent of the frames adjoined earlier.
if((result = RequireNotDelimiter(value, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
env = env.adjoin((Frame)result.getHead());
// MappingEntry042 is built on first use and stored in the shared static field, so later calls
// reuse the same one-element list instead of allocating a new one.
return env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.IdSymbol).apply(((Compound)(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.ConstantValues.MappingEntry042 != null ? priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.ConstantValues.MappingEntry042 : (priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.ConstantValues.MappingEntry042 = new Compound((Sexp)priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.ConstantValues.NormalCasingName, (Compound)Compound.nil)))), null, globals);
} else {if((result = RequireNotSeparator(value, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
env = env.adjoin((Frame)result.getHead());
// Same lazy caching as above, in its own field MappingEntry041 holding UpperCaseCasingName.
return env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.IdSymbol).apply(((Compound)(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.ConstantValues.MappingEntry041 != null ? priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.ConstantValues.MappingEntry041 : (priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.ConstantValues.MappingEntry041 = new Compound((Sexp)priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.ConstantValues.UpperCaseCasingName, (Compound)Compound.nil)))), null, globals);
} else {if((result = RequireNotTerminator(value, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
env = env.adjoin((Frame)result.getHead());
// Same lazy caching, in MappingEntry040 holding LowerCaseCasingName.
return env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.IdSymbol).apply(((Compound)(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.ConstantValues.MappingEntry040 != null ? priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.ConstantValues.MappingEntry040 : (priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.ConstantValues.MappingEntry040 = new Compound((Sexp)priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.ConstantValues.LowerCaseCasingName, (Compound)Compound.nil)))), null, globals);
} else {if((result = AddHeadBinding(value, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
env = env.adjoin((Frame)result.getHead());
// Shares MappingEntry042 with the ZeroValue case, so both cases hand the very same cached list to
// Id.
return env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.IdSymbol).apply(((Compound)(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.ConstantValues.MappingEntry042 != null ? priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.ConstantValues.MappingEntry042 : (priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.ConstantValues.MappingEntry042 = new Compound((Sexp)priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.ConstantValues.NormalCasingName, (Compound)Compound.nil)))), null, globals);
} else {
throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException((Flowable)priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.ConstantValues.MatchCaseKey);
}
}
}
}
	}
/// <summary>
/// Last test for EvaluateTailClauses: binds the value under OtherSymbol and succeeds for any input.
/// </summary>
public Flowable AddHeadBinding (Sexp expr, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
cframe = cframe.addBinding(new Binding(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.OtherSymbol, (Flowable)expr));
return cframe;
	}
/// <summary>
/// Returns the frame unchanged only when the value equals TwoValue by equalp; otherwise the empty
/// stream signals no match.
/// </summary>
public Flowable RequireNotTerminator (Sexp expr, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
if(!(expr.equalp((Sexp)priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.ConstantValues.TwoValue))) {
return KStream.theEmptyStream;
}
else {return cframe;
}
	}
/// <summary>
/// Returns the frame unchanged only when the value equals OneValue by equalp; otherwise the empty
/// stream.
/// </summary>
public Flowable RequireNotSeparator (Sexp expr, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
if(!(expr.equalp((Sexp)priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.ConstantValues.OneValue))) {
return KStream.theEmptyStream;
}
else {return cframe;
}
	}
/// <summary>
/// Returns the frame unchanged only when the value equals ZeroValue by equalp; otherwise the empty
/// stream.
/// </summary>
public Flowable RequireNotDelimiter (Sexp expr, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
if(!(expr.equalp((Sexp)priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.ConstantValues.ZeroValue))) {
return KStream.theEmptyStream;
}
else {return cframe;
}
	}
/// <summary>
/// Matcher for the assignment clause: MatchFunctorHead checks the whole tree, and each frame it
/// yields goes through label 10 (BindSubjectSymbol) to record the full expression under
/// ExpressionSymbol.
/// </summary>
public Flowable ExpandFirstPattern (Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
Flowable result  = null;
result = MatchFunctorHead(exp, cframe, env, globals);
// flatmap runs the continuation once per frame in the stream; an empty stream from the matchers
// stays empty.
return  result.flatmap(new GenericInternalFunction(this, 10, new object[]{ exp, env, globals }));
	}
/// <summary>
/// Binds the whole matched assignment expression, not just its left side, under ExpressionSymbol.
/// </summary>
public Flowable BindSubjectSymbol (Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
cframe = cframe.addBinding(new Binding(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.ExpressionSymbol, (Flowable)exp));
return cframe;
	}
/// <summary>
/// Requires a CompoundAssign head; wfeFunctorCheckExpression returns null when the head differs,
/// and otherwise a Compound whose cdr is the argument list passed on.
/// </summary>
public Flowable MatchFunctorHead (Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
Sexp functorMatch = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.CompoundAssignSymbol);
if(functorMatch != null) {return MatchArgumentList(((Compound)functorMatch).cdr, cframe, env, globals);
}
else {return KStream.theEmptyStream;
}
	}
/// <summary>
/// Splits the assignment's arguments: the first must match the DotAtom pattern of
/// MatchFunctorHeadB, and the rest is checked by label 9 for each resulting frame. An empty list
/// fails.
/// </summary>
public Flowable MatchArgumentList (Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
if(!(exp == Compound.nil)) {
Flowable result  = null;
result = MatchFunctorHeadB(exp.car, cframe, env, globals);
// The label-9 continuation carries exp.cdr, so it sees only the arguments after the first.
return  result.flatmap(new GenericInternalFunction(this, 9, new object[]{ exp.cdr, env, globals }));
}
else {return KStream.theEmptyStream;
}
	}
/// <summary>
/// Requires exactly one remaining argument, the right side, and binds it as Value. Example: (lhs v)
/// passes with Value v; (lhs) and (lhs v w) return the empty stream.
/// </summary>
public Flowable BindFirstArgument (Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
if((exp == Compound.nil || exp.cdr != Compound.nil)) {
return KStream.theEmptyStream;
}
else {cframe = cframe.addBinding(new Binding(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.ValueSymbol, (Flowable)exp.car));
return cframe;
}
	}
/// <summary>
/// The left side must be a DotAtom; its arguments go to MatchArgumentListB.
/// </summary>
public Flowable MatchFunctorHeadB (Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
Sexp functorMatch = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.DotAtomSymbol);
if(functorMatch != null) {return MatchArgumentListB(((Compound)functorMatch).cdr, cframe, env, globals);
}
else {return KStream.theEmptyStream;
}
	}
/// <summary>
/// The DotAtom's first argument must be a Call (MatchFunctorHeadC); the rest goes to label 8.
/// </summary>
public Flowable MatchArgumentListB (Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
if(!(exp == Compound.nil)) {
Flowable result  = null;
result = MatchFunctorHeadC(exp.car, cframe, env, globals);
return  result.flatmap(new GenericInternalFunction(this, 8, new object[]{ exp.cdr, env, globals }));
}
else {return KStream.theEmptyStream;
}
	}
/// <summary>
/// Exactly one member must follow the Call; it is bound as Case.
/// </summary>
public Flowable BindSecondArgument (Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
if((exp == Compound.nil || exp.cdr != Compound.nil)) {
return KStream.theEmptyStream;
}
else {cframe = cframe.addBinding(new Binding(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.CaseSymbol, (Flowable)exp.car));
return cframe;
}
	}
/// <summary>
/// Call node; its argument list goes to MatchArgumentListC.
/// </summary>
public Flowable MatchFunctorHeadC (Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
Sexp functorMatch = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.CallSymbol);
if(functorMatch != null) {return MatchArgumentListC(((Compound)functorMatch).cdr, cframe, env, globals);
}
else {return KStream.theEmptyStream;
}
	}
/// <summary>
/// The callee must match MatchFunctorHeadE; the remaining call arguments go to label 7.
/// </summary>
public Flowable MatchArgumentListC (Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
if(!(exp == Compound.nil)) {
Flowable result  = null;
result = MatchFunctorHeadE(exp.car, cframe, env, globals);
return  result.flatmap(new GenericInternalFunction(this, 7, new object[]{ exp.cdr, env, globals }));
}
else {return KStream.theEmptyStream;
}
	}
/// <summary>
/// Requires exactly one call argument, which must then be a ParamList.
/// </summary>
public Flowable BindThirdArgument (Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
if((exp == Compound.nil || exp.cdr != Compound.nil)) {
return KStream.theEmptyStream;
}
else {return MatchFunctorHeadD(exp.car, cframe, env, globals);
}
	}
/// <summary>
/// ParamList node; its contents go to BindFourthArgument.
/// </summary>
public Flowable MatchFunctorHeadD (Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
Sexp functorMatch = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.ParamListSymbol);
if(functorMatch != null) {return BindFourthArgument(((Compound)functorMatch).cdr, cframe, env, globals);
}
else {return KStream.theEmptyStream;
}
	}
/// <summary>
/// The ParamList must hold exactly one element, bound as Index; a list of two elements returns the
/// empty stream.
/// </summary>
public Flowable BindFourthArgument (Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
if((exp == Compound.nil || exp.cdr != Compound.nil)) {
return KStream.theEmptyStream;
}
else {cframe = cframe.addBinding(new Binding(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.IndexSymbol, (Flowable)exp.car));
return cframe;
}
	}
/// <summary>
/// The callee is a DotAtom whose arguments go to MatchArgumentListE.
/// </summary>
public Flowable MatchFunctorHeadE (Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
Sexp functorMatch = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.DotAtomSymbol);
if(functorMatch != null) {return MatchArgumentListE(((Compound)functorMatch).cdr, cframe, env, globals);
}
else {return KStream.theEmptyStream;
}
	}
/// <summary>
/// The object part must match MatchFunctorHeadG; the member part goes to label 6.
/// </summary>
public Flowable MatchArgumentListE (Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
if(!(exp == Compound.nil)) {
Flowable result  = null;
result = MatchFunctorHeadG(exp.car, cframe, env, globals);
return  result.flatmap(new GenericInternalFunction(this, 6, new object[]{ exp.cdr, env, globals }));
}
else {return KStream.theEmptyStream;
}
	}
/// <summary>
/// Exactly one member, which must be an Identifier.
/// </summary>
public Flowable BindFifthArgument (Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
if((exp == Compound.nil || exp.cdr != Compound.nil)) {
return KStream.theEmptyStream;
}
else {return MatchFunctorHeadF(exp.car, cframe, env, globals);
}
	}
/// <summary>
/// Identifier node whose content RequireSingleSymbol checks.
/// </summary>
public Flowable MatchFunctorHeadF (Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
Sexp functorMatch = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.IdentifierSymbol);
if(functorMatch != null) {return RequireSingleSymbol(((Compound)functorMatch).cdr, cframe, env, globals);
}
else {return KStream.theEmptyStream;
}
	}
/// <summary>
/// Succeeds only for an identifier list of exactly one element equal to ItemKey; the test is
/// negated, so an empty list, extra elements or another name all return the empty stream.
/// </summary>
public Flowable RequireSingleSymbol (Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
if(!(exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp((Sexp)priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.ConstantValues.ItemKey))) {
return cframe;
}
else {return KStream.theEmptyStream;
}
	}
/// <summary>
/// Next level down: another DotAtom whose arguments go to MatchArgumentListG.
/// </summary>
public Flowable MatchFunctorHeadG (Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
Sexp functorMatch = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.DotAtomSymbol);
if(functorMatch != null) {return MatchArgumentListG(((Compound)functorMatch).cdr, cframe, env, globals);
}
else {return KStream.theEmptyStream;
}
	}
/// <summary>
/// The object part must be the two-argument DotAtom of MatchFunctorHeadI; the member goes to label
/// 5.
/// </summary>
public Flowable MatchArgumentListG (Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
if(!(exp == Compound.nil)) {
Flowable result  = null;
result = MatchFunctorHeadI(exp.car, cframe, env, globals);
return  result.flatmap(new GenericInternalFunction(this, 5, new object[]{ exp.cdr, env, globals }));
}
else {return KStream.theEmptyStream;
}
	}
/// <summary>
/// Exactly one member, which must be an Identifier.
/// </summary>
public Flowable BindSixthArgument (Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
if((exp == Compound.nil || exp.cdr != Compound.nil)) {
return KStream.theEmptyStream;
}
else {return MatchFunctorHeadH(exp.car, cframe, env, globals);
}
	}
/// <summary>
/// Identifier node checked by RequireSingleNonSymbol.
/// </summary>
public Flowable MatchFunctorHeadH (Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
Sexp functorMatch = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.IdentifierSymbol);
if(functorMatch != null) {return RequireSingleNonSymbol(((Compound)functorMatch).cdr, cframe, env, globals);
}
else {return KStream.theEmptyStream;
}
	}
/// <summary>
/// Succeeds only for exactly one element equal to ColumnsKey, using the same negated test as
/// RequireSingleSymbol.
/// </summary>
public Flowable RequireSingleNonSymbol (Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
if(!(exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp((Sexp)priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.ConstantValues.ColumnsKey))) {
return cframe;
}
else {return KStream.theEmptyStream;
}
	}
/// <summary>
/// Innermost node: a DotAtom whose argument count BindPairArguments checks.
/// </summary>
public Flowable MatchFunctorHeadI (Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
Sexp functorMatch = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.DotAtomSymbol);
if(functorMatch != null) {return BindPairArguments(((Compound)functorMatch).cdr, cframe, env, globals);
}
else {return KStream.theEmptyStream;
}
	}
/// <summary>
/// Binds the first of exactly two arguments as This and the second as Component. Example: (a b)
/// binds This to a and Component to b; (a) and (a b c) return the empty stream.
/// </summary>
public Flowable BindPairArguments (Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
if(exp.Length() == 2) {
cframe = cframe.addBinding(new Binding(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.ThisSymbol, (Flowable)exp.car));
exp = exp.cdr;
cframe = cframe.addBinding(new Binding(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.ComponentSymbol, (Flowable)exp.car));
exp = exp.cdr;
return cframe;
}
else {return KStream.theEmptyStream;
}
	}
/// <summary>
/// Body of the read clause: defines ComponentRef, FinalComponentName and GridColumnName in the same
/// order and in the same way as DefineLocalBindings. It defines no CharacterCasing, because this
/// clause binds no Value.
/// </summary>
public Flowable DefineSolutionBindings (Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
((Sexp)env.defineVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.ComponentRefSymbol, env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.DotAtomSymbol).apply(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.ThisSymbol).crossCons(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.ComponentSymbol).crossCons(Compound.nil)), null, globals))).forceAllSolutions();
((Sexp)env.defineVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.FinalComponentNameSymbol, env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.AstToStringSymbol).apply(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.ResArrowSymbol).apply(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.ComponentSymbol).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals))).forceAllSolutions();
((Sexp)env.defineVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.GridColumnNameSymbol, env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.StringAppendSymbol).apply(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.FinalComponentNameSymbol).crossCons(((Sexp)priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.ConstantValues.UltraGridColumnKey).crossCons(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.NumberToStringSymbol).apply(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.IndexSymbol).crossCons(Compound.nil), null, globals).crossCons(Compound.nil))), null, globals))).forceAllSolutions();
// Design-mode switch through ifinternalfunction(88, 87): label 88 builds the casing property
// access itself, and label 87 logs the expression.
return env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.IsDesignModeSymbol).flatmap(new ifinternalfunction(88, 87, this, env, globals));
	}
/// <summary>
/// Matcher for the read clause: MatchSubjectFunctor checks the tree, and label 4 (BindSubjectFrame)
/// records the whole expression under ExpressionSymbol for each frame.
/// </summary>
public Flowable EvaluateSubjectClause (Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
Flowable result  = null;
result = MatchSubjectFunctor(exp, cframe, env, globals);
return  result.flatmap(new GenericInternalFunction(this, 4, new object[]{ exp, env, globals }));
	}
/// <summary>
/// Adds ExpressionSymbol bound to the matched expression, as BindSubjectSymbol does for the
/// assignment clause.
/// </summary>
public Flowable BindSubjectFrame (Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
cframe = cframe.addBinding(new Binding(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.ExpressionSymbol, (Flowable)exp));
return cframe;
	}
/// <summary>
/// The top node must be a DotAtom; its arguments go to MatchSubjectArguments.
/// </summary>
public Flowable MatchSubjectFunctor (Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
Sexp functorMatch = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.DotAtomSymbol);
if(functorMatch != null) {return MatchSubjectArguments(((Compound)functorMatch).cdr, cframe, env, globals);
}
else {return KStream.theEmptyStream;
}
	}
/// <summary>
/// The first argument must be a Call; the rest is checked by label 3, and an empty list fails.
/// </summary>
public Flowable MatchSubjectArguments (Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
if(!(exp == Compound.nil)) {
Flowable result  = null;
result = MatchSubjectHead(exp.car, cframe, env, globals);
return  result.flatmap(new GenericInternalFunction(this, 3, new object[]{ exp.cdr, env, globals }));
}
else {return KStream.theEmptyStream;
}
	}
/// <summary>
/// Exactly one member must follow the Call; it is bound as Case.
/// </summary>
public Flowable BindSubjectArgument (Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
if((exp == Compound.nil || exp.cdr != Compound.nil)) {
return KStream.theEmptyStream;
}
else {cframe = cframe.addBinding(new Binding(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.CaseSymbol, (Flowable)exp.car));
return cframe;
}
	}
/// <summary>
/// Call node whose arguments go to MatchSubjectTail.
/// </summary>
public Flowable MatchSubjectHead (Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
Sexp functorMatch = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.CallSymbol);
if(functorMatch != null) {return MatchSubjectTail(((Compound)functorMatch).cdr, cframe, env, globals);
}
else {return KStream.theEmptyStream;
}
	}
/// <summary>
/// The callee must match MatchSubjectHeadC; the call arguments go to label 2.
/// </summary>
public Flowable MatchSubjectTail (Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
if(!(exp == Compound.nil)) {
Flowable result  = null;
result = MatchSubjectHeadC(exp.car, cframe, env, globals);
return  result.flatmap(new GenericInternalFunction(this, 2, new object[]{ exp.cdr, env, globals }));
}
else {return KStream.theEmptyStream;
}
	}
/// <summary>
/// Exactly one call argument, which must be a ParamList.
/// </summary>
public Flowable BindSubjectTail (Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
if((exp == Compound.nil || exp.cdr != Compound.nil)) {
return KStream.theEmptyStream;
}
else {return MatchSubjectHeadB(exp.car, cframe, env, globals);
}
	}
/// <summary>
/// ParamList node; its contents go to BindSubjectTwo.
/// </summary>
public Flowable MatchSubjectHeadB (Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
Sexp functorMatch = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.ParamListSymbol);
if(functorMatch != null) {return BindSubjectTwo(((Compound)functorMatch).cdr, cframe, env, globals);
}
else {return KStream.theEmptyStream;
}
	}
/// <summary>
/// Binds the single ParamList element as Index; the negated test accepts the same lists as
/// BindFourthArgument.
/// </summary>
public Flowable BindSubjectTwo (Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
if(!(exp == Compound.nil || exp.cdr != Compound.nil)) {
cframe = cframe.addBinding(new Binding(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.IndexSymbol, (Flowable)exp.car));
return cframe;
}
else {return KStream.theEmptyStream;
}
	}
/// <summary>
/// The callee must be a DotAtom; its arguments go to MatchSubjectArgumentsC.
/// </summary>
public Flowable MatchSubjectHeadC (Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
Sexp functorMatch = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.DotAtomSymbol);
if(functorMatch != null) {return MatchSubjectArgumentsC(((Compound)functorMatch).cdr, cframe, env, globals);
}
else {return KStream.theEmptyStream;
}
	}
/// <summary>
/// The object part must match MatchSubjectHeadE; the member goes to label 1.
/// </summary>
public Flowable MatchSubjectArgumentsC (Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
if(!(exp == Compound.nil)) {
Flowable result  = null;
result = MatchSubjectHeadE(exp.car, cframe, env, globals);
return  result.flatmap(new GenericInternalFunction(this, 1, new object[]{ exp.cdr, env, globals }));
}
else {return KStream.theEmptyStream;
}
	}
/// <summary>
/// Exactly one member, which must be an Identifier.
/// </summary>
public Flowable BindSubjectItem (Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
if((exp == Compound.nil || exp.cdr != Compound.nil)) {
return KStream.theEmptyStream;
}
else {return MatchSubjectHeadD(exp.car, cframe, env, globals);
}
	}
/// <summary>
/// Identifier node checked by RequireSingleSubject.
/// </summary>
public Flowable MatchSubjectHeadD (Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
Sexp functorMatch = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.IdentifierSymbol);
if(functorMatch != null) {return RequireSingleSubject(((Compound)functorMatch).cdr, cframe, env, globals);
}
else {return KStream.theEmptyStream;
}
	}
/// <summary>
/// Accepts only a one-element list equal to ItemKey, as RequireSingleSymbol does for the assignment
/// clause.
/// </summary>
public Flowable RequireSingleSubject (Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
if(!(exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp((Sexp)priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.ConstantValues.ItemKey))) {
return cframe;
}
else {return KStream.theEmptyStream;
}
	}
/// <summary>
/// Another DotAtom whose arguments go to MatchSubjectArgumentsE.
/// </summary>
public Flowable MatchSubjectHeadE (Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
Sexp functorMatch = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.DotAtomSymbol);
if(functorMatch != null) {return MatchSubjectArgumentsE(((Compound)functorMatch).cdr, cframe, env, globals);
}
else {return KStream.theEmptyStream;
}
	}
/// <summary>
/// The object part must match MatchSubjectHeadG; the member goes to label 0.
/// </summary>
public Flowable MatchSubjectArgumentsE (Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
if(!(exp == Compound.nil)) {
Flowable result  = null;
result = MatchSubjectHeadG(exp.car, cframe, env, globals);
return  result.flatmap(new GenericInternalFunction(this, 0, new object[]{ exp.cdr, env, globals }));
}
else {return KStream.theEmptyStream;
}
	}
/// <summary>
/// Exactly one member, which must be an Identifier.
/// </summary>
public Flowable BindSubjectPair (Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
if((exp == Compound.nil || exp.cdr != Compound.nil)) {
return KStream.theEmptyStream;
}
else {return MatchSubjectHeadF(exp.car, cframe, env, globals);
}
	}
/// <summary>
/// Identifier node checked by RequireSubjectSymbol.
/// </summary>
public Flowable MatchSubjectHeadF (Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
Sexp functorMatch = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.IdentifierSymbol);
if(functorMatch != null) {return RequireSubjectSymbol(((Compound)functorMatch).cdr, cframe, env, globals);
}
else {return KStream.theEmptyStream;
}
	}
/// <summary>
/// Accepts only a one-element list equal to ColumnsKey.
/// </summary>
public Flowable RequireSubjectSymbol (Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
if(!(exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp((Sexp)priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.ConstantValues.ColumnsKey))) {
return cframe;
}
else {return KStream.theEmptyStream;
}
	}
/// <summary>
/// Innermost DotAtom; BindSubjectPairTwo takes its arguments.
/// </summary>
public Flowable MatchSubjectHeadG (Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
Sexp functorMatch = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.DotAtomSymbol);
if(functorMatch != null) {return BindSubjectPairTwo(((Compound)functorMatch).cdr, cframe, env, globals);
}
else {return KStream.theEmptyStream;
}
	}
/// <summary>
/// Requires exactly two arguments and binds them as This and Component, as BindPairArguments does.
/// </summary>
public Flowable BindSubjectPairTwo (Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
if(exp.Length() == 2) {
cframe = cframe.addBinding(new Binding(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.ThisSymbol, (Flowable)exp.car));
exp = exp.cdr;
cframe = cframe.addBinding(new Binding(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.ComponentSymbol, (Flowable)exp.car));
exp = exp.cdr;
return cframe;
}
else {return KStream.theEmptyStream;
}
	}

/// <summary>
/// Continuation dispatcher. Each GenericInternalFunction created above carries a label and a state
/// array {expression or remaining list, env, globals}, and arg is the frame from the preceding
/// matcher. Labels 10 to 5 serve the assignment clause and 4 to 0 the read clause. A label not
/// listed here returns null, so a new label must be added here and at its flatmap site together.
/// </summary>
public override Flowable call (int label,object[] state,Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
Flowable result = null;
switch(label){
case 10: 
result = BindSubjectSymbol((Sexp)state[0], (Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Globals)state[2]);
break;
case 9: 
result = BindFirstArgument((Compound)state[0], (Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Globals)state[2]);
break;
case 8: 
result = BindSecondArgument((Compound)state[0], (Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Globals)state[2]);
break;
case 7: 
result = BindThirdArgument((Compound)state[0], (Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Globals)state[2]);
break;
case 6: 
result = BindFifthArgument((Compound)state[0], (Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Globals)state[2]);
break;
case 5: 
result = BindSixthArgument((Compound)state[0], (Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Globals)state[2]);
break;
case 4: 
result = BindSubjectFrame((Sexp)state[0], (Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Globals)state[2]);
break;
case 3: 
result = BindSubjectArgument((Compound)state[0], (Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Globals)state[2]);
break;
case 2: 
result = BindSubjectTail((Compound)state[0], (Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Globals)state[2]);
break;
case 1: 
result = BindSubjectItem((Compound)state[0], (Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Globals)state[2]);
break;
case 0: 
result = BindSubjectPair((Compound)state[0], (Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Globals)state[2]);
break;
}
return result;
}

/// <summary>
/// Branch bodies for the IsDesignMode tests. Labels 87 and 89 both log (CaseKey expression) through
/// LogWasNotUpgradedSymbol. Label 88 builds Dot(Dot(ResArrow(This), Id(GridColumnName)),
/// Id(CharacterCasingKey)), and label 90 wraps that same access in Assign with CharacterCasing as
/// the value. As in call, an unlisted label yields null.
/// </summary>
public override Flowable ifmethod (int label, Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
Flowable result = null;
switch(label){
case 89: 
result = env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.LogWasNotUpgradedSymbol).apply(((Sexp)priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.ConstantValues.CaseKey).crossCons(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.ExpressionSymbol).crossCons(Compound.nil)), null, globals);
break;
// The assignment target reads the casing property of the grid column named by GridColumnName, and
// the value is the casing name from EvaluateTailClauses; MappingEntry043 caches the one-element
// list holding CharacterCasingKey, shared with label 88.
case 90: 
result = env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.AssignSymbol).apply(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.DotSymbol).apply(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.DotSymbol).apply(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.ResArrowSymbol).apply(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.ThisSymbol).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.IdSymbol).apply(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.GridColumnNameSymbol).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.IdSymbol).apply(((Compound)(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.ConstantValues.MappingEntry043 != null ? priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.ConstantValues.MappingEntry043 : (priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.ConstantValues.MappingEntry043 = new Compound((Sexp)priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.ConstantValues.CharacterCasingKey, (Compound)Compound.nil)))), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.CharacterCasingSymbol).crossCons(Compound.nil)), null, globals);
break;
case 87: 
result = env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.LogWasNotUpgradedSymbol).apply(((Sexp)priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.ConstantValues.CaseKey).crossCons(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.ExpressionSymbol).crossCons(Compound.nil)), null, globals);
break;
case 88: 
result = env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.DotSymbol).apply(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.DotSymbol).apply(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.ResArrowSymbol).apply(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.ThisSymbol).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.IdSymbol).apply(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.GridColumnNameSymbol).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.SymbolCatalog.IdSymbol).apply(((Compound)(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.ConstantValues.MappingEntry043 != null ? priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.ConstantValues.MappingEntry043 : (priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.ConstantValues.MappingEntry043 = new Compound((Sexp)priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.ConstantValues.CharacterCasingKey, (Compound)Compound.nil)))), null, globals).crossCons(Compound.nil)), null, globals);
break;
}
return result;
}
}

}
