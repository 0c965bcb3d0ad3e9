/*
 * Rewrites one call-shaped expression into an output expression assembled from constructor
 * functions that are looked up in the environment, after first matching the parts of the input
 * expression. apply binds the incoming arguments under ExpressionSymbol, and EvaluateAddItem tries
 * two argument shapes in turn: a dot pair followed by a one-value parameter list, then a dot pair
 * followed by a two-value parameter list, each optionally followed by more arguments. Each matcher
 * returns a stream of frames, and the chained steps resume through call by numeric label,
 * receiving the frame built so far. A match of the first shape leads, through the
 * GenerateCSharpFlag value, to InitializeGridSession or to the helper-call form in ifmethod. A
 * match of the second leads to BuildAddItemCall, and no match yields Compound.nil.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.matcher;

namespace Zenletia.VBUpgrade.Maps{
/// <summary>
/// Closure atom whose matching steps are linked by labels. call handles labels 0 to 4 for stream
/// continuations, and ifmethod handles 165 to 168 for branches chosen on GenerateCSharpFlag. A
/// label number must stay in step with the place that creates it.
/// </summary>
[Serializable]
 public class SSDataWidgets_B_SSDBGrid_AddItem : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
 /// <summary>
 /// The captured environment is kept by the base class, and apply matches against it as env.
 /// </summary>
 public SSDataWidgets_B_SSDBGrid_AddItem(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : base(env) 
{
}
 /// <summary>
 /// Binds args to ExpressionSymbol in an environment extended from the captured env, then hands
 /// that environment to EvaluateAddItem and returns its stream unchanged.
 /// </summary>
 public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args,Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp,Zenletia.Kablok.Runtime.evaluator.Globals globals){
Zenletia.Kablok.Runtime.evaluator.environments.Environment environment= null;
environment = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(SymbolCatalog.ExpressionSymbol, args, env);
return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(EvaluateAddItem(environment,globals));
}
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateAddItem(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
// getHead takes the first value bound to ExpressionSymbol, which is the expression both argument
// shapes are checked against.
Sexp expression = env.lookupVariable(SymbolCatalog.ExpressionSymbol).getHead();
Flowable match = null;
// Both matchers start from the empty frame, so bindings from a failed first attempt cannot carry
// into the second.
Frame emptyFrame = PairFrame.nil;
// The single-value shape is tried before the item-and-index shape. Both require the CallModifier
// functor, but the first needs a one-entry parameter list and the second a two-entry one, so an
// expression fits at most one of them.
if((match=ParseRowArgs(expression,emptyFrame,env,globals))!=KStream.theEmptyStream){
// Only the first solution frame is used, and its X, Y, Item and F bindings become visible to the
// builders through the adjoined environment. When the cell was wrapped in ParenModifier, the
// candidate frames hold both the unwrapped and the raw Item binding, and getHead keeps whichever
// comes first.
env=env.adjoin((Frame)(object)match.getHead());
// The flag's value picks between ifmethod label 168 (InitializeGridSession) and label 167 (the
// helper-call form) through ifinternalfunction. The chosen branch runs with this adjoined
// environment.
return (Flowable)(env.lookupVariable(SymbolCatalog.GenerateCSharpFlag).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(168,167, this, env,globals)));
}
else if((match=ParseOptionalArgs(expression,emptyFrame,env,globals))!=KStream.theEmptyStream){
env=env.adjoin((Frame)(object)match.getHead());
// BuildAddItemCall reads X and Item from the frame bound here.
return (Flowable)(BuildAddItemCall(env,globals));
}
else{
// Neither shape matched, so the caller receives the empty compound rather than an empty stream.
return (Flowable)(Compound.nil);
}}
/// <summary>
/// Emits a sequence of three statements. The first declares a fresh temporary of TempVarType. The
/// second assigns it gridElement dotted with a call of GridElementMethod, where gridElement is
/// element FirstIndex of GridArrayMember on the converted X. The third assigns Item to
/// ElementItemMember of element FirstIndex of the temporary's TempArrayMember. The opening
/// statement defines TmpVarName in env from GenerateNewName with TempVarPrefix and forces it, and
/// this must come before every later lookup of TmpVarName here.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildAddItemCall(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env).defineVariable(SymbolCatalog.TmpVarName, env.lookupVariable(SymbolCatalog.GenerateNewName).apply(UpgradeMappings.TempVarPrefixArgs ?? (UpgradeMappings.TempVarPrefixArgs = new Compound(UpgradeMappings.TempVarPrefix,Compound.nil)),null,globals))).forceAllSolutions();
// Each UpgradeMappings ...Args field is filled with a one-element argument list on first use and
// reused on later calls instead of being rebuilt.
Flowable tempType = env.lookupVariable(SymbolCatalog.ConstructorKeyword).apply(UpgradeMappings.TempVarTypeArgs ?? (UpgradeMappings.TempVarTypeArgs = new Compound(UpgradeMappings.TempVarType,Compound.nil)),null,globals);
// Two-argument Def gives only the name and the type with no initial value, unlike the
// three-argument Def in InitializeGridSession.
Flowable declaration = env.lookupVariable(SymbolCatalog.DefKeyword).apply(env.lookupVariable(SymbolCatalog.TmpVarName).crossCons(tempType.crossCons(Compound.nil)),null,globals);
Flowable tempTarget = env.lookupVariable(SymbolCatalog.IdKeyword).apply(env.lookupVariable(SymbolCatalog.TmpVarName).crossCons(Compound.nil),null,globals);
// ToResult wraps X, the first operand of the dot pair bound by BindPairArgs.
Flowable gridResult = env.lookupVariable(SymbolCatalog.ToResult).apply(env.lookupVariable(SymbolCatalog.XSymbol).crossCons(Compound.nil),null,globals);
// Indexes the member named GridArrayMember with FirstIndex, and the next line attaches that access
// to the converted X.
Flowable gridArray = env.lookupVariable(SymbolCatalog.ValInArrayKeyword).apply(env.lookupVariable(SymbolCatalog.IdKeyword).apply(UpgradeMappings.GridArrayMemberArgs ?? (UpgradeMappings.GridArrayMemberArgs = new Compound(UpgradeMappings.GridArrayMember,Compound.nil)),null,globals).crossCons(UpgradeMappings.FirstIndex.crossCons(Compound.nil)),null,globals);
Flowable gridElement = env.lookupVariable(SymbolCatalog.DotKeyword).apply(gridResult.crossCons(gridArray.crossCons(Compound.nil)),null,globals);
Flowable gridMethod = env.lookupVariable(SymbolCatalog.FuncallKeyword).apply(env.lookupVariable(SymbolCatalog.IdKeyword).apply(UpgradeMappings.GridElementMethodArgs ?? (UpgradeMappings.GridElementMethodArgs = new Compound(UpgradeMappings.GridElementMethod,Compound.nil)),null,globals).crossCons(Compound.nil),null,globals);
// The target is the temporary by name, and the value is gridElement dotted with the call to
// GridElementMethod.
Flowable copyElement = env.lookupVariable(SymbolCatalog.AssignKeyword).apply(tempTarget.crossCons(env.lookupVariable(SymbolCatalog.DotKeyword).apply(gridElement.crossCons(gridMethod.crossCons(Compound.nil)),null,globals).crossCons(Compound.nil)),null,globals);
Flowable tempId = env.lookupVariable(SymbolCatalog.IdKeyword).apply(env.lookupVariable(SymbolCatalog.TmpVarName).crossCons(Compound.nil),null,globals);
// Same FirstIndex access as gridArray, this time on TempArrayMember, and the next line attaches it
// to the temporary.
Flowable tempArray = env.lookupVariable(SymbolCatalog.ValInArrayKeyword).apply(env.lookupVariable(SymbolCatalog.IdKeyword).apply(UpgradeMappings.TempArrayMemberArgs ?? (UpgradeMappings.TempArrayMemberArgs = new Compound(UpgradeMappings.TempArrayMember,Compound.nil)),null,globals).crossCons(UpgradeMappings.FirstIndex.crossCons(Compound.nil)),null,globals);
Flowable tempElement = env.lookupVariable(SymbolCatalog.DotKeyword).apply(tempId.crossCons(tempArray.crossCons(Compound.nil)),null,globals);
Flowable elementItem = env.lookupVariable(SymbolCatalog.DotKeyword).apply(tempElement.crossCons(env.lookupVariable(SymbolCatalog.IdKeyword).apply(UpgradeMappings.ElementItemMemberArgs ?? (UpgradeMappings.ElementItemMemberArgs = new Compound(UpgradeMappings.ElementItemMember,Compound.nil)),null,globals).crossCons(Compound.nil)),null,globals);
// Item is the first entry of the two-entry parameter list bound in BindValueAndTail.
Flowable assignItem = env.lookupVariable(SymbolCatalog.AssignKeyword).apply(elementItem.crossCons(env.lookupVariable(SymbolCatalog.ItemSymbol).crossCons(Compound.nil)),null,globals);
// The order of declaration, copy and assignment matters: the copy writes to the temporary that the
// declaration introduces, and the last assignment reaches through that temporary.
return (Flowable)(env.lookupVariable(SymbolCatalog.SeqKeyword).apply(declaration.crossCons(copyElement.crossCons(assignItem.crossCons(Compound.nil))),null,globals));
}
/// <summary>
/// Entry point for the second shape. It accepts only an expression whose functor is CallModifier
/// and matches that expression's argument list, and any other expression gives the empty stream.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseOptionalArgs(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
if((exp=(Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.CallModifier)))!=null){
// cdr drops the functor so matching starts at the first argument.
return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(EvaluateArgList(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals));
}
else{
return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
}}
/// <summary>
/// Matches the first argument as a dot pair and, for each frame that yields, continues with label 4
/// on the remaining arguments. An empty argument list fails. Example: for call(dot(a, b), params(v,
/// i), e), X=a and Y=b, and label 4 receives the list (params(v, i), e).
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateArgList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
if(!(exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)){
// The state array carries the tail, env and globals, while call receives the new frame as arg and
// casts it back to Frame.
return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(ParseBindingForm(exp.car,cframe,env,globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 4, ((object[])new object[]{exp.cdr,env,globals}))));
}
else{
return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
}}
/// <summary>
/// Matches the second argument as an item-and-index parameter list, then continues with label 3 on
/// what follows. A call with only one argument fails here because the tail is empty.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateArgListRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
if(!(exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)){
return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(ParseValueForm(exp.car,cframe,env,globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, ((object[])new object[]{exp.cdr,env,globals}))));
}
else{
return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
}}
/// <summary>
/// Label 3 target, which binds the remaining arguments, possibly none, as a segment.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentForm(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(BindSegment(exp,exp,cframe,env,globals));
}
/// <summary>
/// Binds F to a SegmentAtom over the remaining arguments and returns the extended frame. In the
/// earlier example F holds (e). With no further arguments it holds the empty list, and the match
/// still succeeds.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(cframe=(cframe).addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.FSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))));
}
/// <summary>
/// Requires ParamListModifier and passes its entries to BindValueAndTail.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseValueForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
if((exp=(Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ParamListModifier)))!=null){
return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(BindValueAndTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals));
}
else{
return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
}}
/// <summary>
/// Accepts exactly two entries, binding Item to the first and Index to the second. A list of one or
/// three entries yields the empty stream; one-entry lists are the shape that ParseRowArgs handles.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindValueAndTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
if((exp.Length()==2)){
cframe=(cframe).addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.ItemSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
exp=exp.cdr;
cframe=(cframe).addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.IndexSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
exp=exp.cdr;
return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(cframe);
}
else{
return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
}}
/// <summary>
/// Requires the DotModifier functor and passes its operands to BindPairArgs.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseBindingForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
if((exp=(Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.DotModifier)))!=null){
return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(BindPairArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals));
}
else{
return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
}}
/// <summary>
/// Accepts exactly two operands, binding X to the first and Y to the second, and any other count
/// fails. The frame returned by addBinding is kept in cframe, so the second binding is added on top
/// of the first.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPairArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
if((exp.Length()==2)){
cframe=(cframe).addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.XSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
exp=exp.cdr;
cframe=(cframe).addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.YSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
exp=exp.cdr;
return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(cframe);
}
else{
return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
}}
/// <summary>
/// Emits two statements. The first declares a fresh temporary of TempVarType, initialised with a
/// call of GridFactoryMethod on the converted X. The second takes Item forced to string, reads its
/// TextMember, calls that with SeparatorChar and reads SequenceMethod on the result. It then calls
/// that with a two-parameter arrow, whose body stores each value into the temporary's
/// TempArrayMember at the index and returns TRUE. Finally it calls CompletionMethod on the outcome.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InitializeGridSession(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
// Registers ImportName through AddImport only for its effect: forceAllSolutions runs the call now
// and its result is discarded. The statement after this one defines TmpVarName from
// GenerateNewName, and it must do so before any later line reads that name.
env.lookupVariable(SymbolCatalog.AddImport).apply(UpgradeMappings.ImportNameArgs ?? (UpgradeMappings.ImportNameArgs = new Compound(UpgradeMappings.ImportName,Compound.nil)),null,globals).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env).defineVariable(SymbolCatalog.TmpVarName, env.lookupVariable(SymbolCatalog.GenerateNewName).apply(UpgradeMappings.TempVarPrefixArgs ?? (UpgradeMappings.TempVarPrefixArgs = new Compound(UpgradeMappings.TempVarPrefix,Compound.nil)),null,globals))).forceAllSolutions();
// Same type constructor as BuildAddItemCall, so both paths declare temporaries of TempVarType.
Flowable tempType = env.lookupVariable(SymbolCatalog.ConstructorKeyword).apply(UpgradeMappings.TempVarTypeArgs ?? (UpgradeMappings.TempVarTypeArgs = new Compound(UpgradeMappings.TempVarType,Compound.nil)),null,globals);
Flowable gridResult = env.lookupVariable(SymbolCatalog.ToResult).apply(env.lookupVariable(SymbolCatalog.XSymbol).crossCons(Compound.nil),null,globals);
// Funcall, with no arguments, of the GridFactoryMethod member on the converted X.
Flowable gridFactory = env.lookupVariable(SymbolCatalog.FuncallKeyword).apply(env.lookupVariable(SymbolCatalog.DotKeyword).apply(gridResult.crossCons(env.lookupVariable(SymbolCatalog.IdKeyword).apply(UpgradeMappings.GridFactoryMethodArgs ?? (UpgradeMappings.GridFactoryMethodArgs = new Compound(UpgradeMappings.GridFactoryMethod,Compound.nil)),null,globals).crossCons(Compound.nil)),null,globals).crossCons(Compound.nil),null,globals);
// Three-argument Def takes the name, the type and an initial value.
Flowable declaration = env.lookupVariable(SymbolCatalog.DefKeyword).apply(env.lookupVariable(SymbolCatalog.TmpVarName).crossCons(tempType.crossCons(gridFactory.crossCons(Compound.nil))),null,globals);
// Item is wrapped by ForceType with an empty-argument StringModifier, whereas ifmethod label 167
// passes Item through ToResult instead.
Flowable itemAsString = env.lookupVariable(SymbolCatalog.ForceType).apply(env.lookupVariable(SymbolCatalog.StringModifier).apply(Compound.nil,null,globals).crossCons(env.lookupVariable(SymbolCatalog.ItemSymbol).crossCons(Compound.nil)),null,globals);
Flowable itemText = env.lookupVariable(SymbolCatalog.DotKeyword).apply(itemAsString.crossCons(env.lookupVariable(SymbolCatalog.IdKeyword).apply(UpgradeMappings.TextMemberArgs ?? (UpgradeMappings.TextMemberArgs = new Compound(UpgradeMappings.TextMember,Compound.nil)),null,globals).crossCons(Compound.nil)),null,globals);
// Calls the TextMember access with a single character constant, SeparatorChar.
Flowable splitCall = env.lookupVariable(SymbolCatalog.CallKeyword).apply(itemText.crossCons(env.lookupVariable(SymbolCatalog.CharConstantKeyword).apply(UpgradeMappings.SeparatorCharArgs ?? (UpgradeMappings.SeparatorCharArgs = new Compound(UpgradeMappings.SeparatorChar,Compound.nil)),null,globals).crossCons(Compound.nil)),null,globals);
Flowable sequence = env.lookupVariable(SymbolCatalog.DotKeyword).apply(splitCall.crossCons(env.lookupVariable(SymbolCatalog.IdKeyword).apply(UpgradeMappings.SequenceMethodArgs ?? (UpgradeMappings.SequenceMethodArgs = new Compound(UpgradeMappings.SequenceMethod,Compound.nil)),null,globals).crossCons(Compound.nil)),null,globals);
// valueParam and the LambdaIndexParam identifier name the arrow's two parameters, and the body
// refers to them through the same cached argument lists.
Flowable valueParam = env.lookupVariable(SymbolCatalog.IdKeyword).apply(UpgradeMappings.LambdaValueParamArgs ?? (UpgradeMappings.LambdaValueParamArgs = new Compound(UpgradeMappings.LambdaValueParam,Compound.nil)),null,globals);
Flowable lambdaParams = env.lookupVariable(SymbolCatalog.ParamKeyword).apply(valueParam.crossCons(env.lookupVariable(SymbolCatalog.IdKeyword).apply(UpgradeMappings.LambdaIndexParamArgs ?? (UpgradeMappings.LambdaIndexParamArgs = new Compound(UpgradeMappings.LambdaIndexParam,Compound.nil)),null,globals).crossCons(Compound.nil)),null,globals);
Flowable tempId = env.lookupVariable(SymbolCatalog.IdKeyword).apply(env.lookupVariable(SymbolCatalog.TmpVarName).crossCons(Compound.nil),null,globals);
// Plain member access here, whereas BuildAddItemCall wraps TempArrayMember in ValInArray with
// FirstIndex.
Flowable tempArray = env.lookupVariable(SymbolCatalog.DotKeyword).apply(tempId.crossCons(env.lookupVariable(SymbolCatalog.IdKeyword).apply(UpgradeMappings.TempArrayMemberArgs ?? (UpgradeMappings.TempArrayMemberArgs = new Compound(UpgradeMappings.TempArrayMember,Compound.nil)),null,globals).crossCons(Compound.nil)),null,globals);
// Indexes the temporary's TempArrayMember by the arrow's index parameter, so each invocation
// addresses the element for its own index.
Flowable tempElement = env.lookupVariable(SymbolCatalog.ValInArrayKeyword).apply(tempArray.crossCons(env.lookupVariable(SymbolCatalog.IdKeyword).apply(UpgradeMappings.LambdaIndexParamArgs ?? (UpgradeMappings.LambdaIndexParamArgs = new Compound(UpgradeMappings.LambdaIndexParam,Compound.nil)),null,globals).crossCons(Compound.nil)),null,globals);
Flowable elementValue = env.lookupVariable(SymbolCatalog.DotKeyword).apply(tempElement.crossCons(env.lookupVariable(SymbolCatalog.IdKeyword).apply(UpgradeMappings.ElementValueMemberArgs ?? (UpgradeMappings.ElementValueMemberArgs = new Compound(UpgradeMappings.ElementValueMember,Compound.nil)),null,globals).crossCons(Compound.nil)),null,globals);
// Calls the element's ElementValueMember with two arguments, the value parameter and FALSE.
Flowable storeValue = env.lookupVariable(SymbolCatalog.CallKeyword).apply(elementValue.crossCons(env.lookupVariable(SymbolCatalog.IdKeyword).apply(UpgradeMappings.LambdaValueParamArgs ?? (UpgradeMappings.LambdaValueParamArgs = new Compound(UpgradeMappings.LambdaValueParam,Compound.nil)),null,globals).crossCons(((Sexp)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE).crossCons(Compound.nil))),null,globals);
// The arrow body ends with this return of TRUE, placed after storeValue.
Flowable returnTrue = env.lookupVariable(SymbolCatalog.ReturnKeyword).apply(UpgradeMappings.TrueArgs ?? (UpgradeMappings.TrueArgs = new Compound((Sexp)Zenletia.Kablok.Runtime.evaluator.Globals.TRUE,Compound.nil)),null,globals);
Flowable lambdaBody = env.lookupVariable(SymbolCatalog.SeqKeyword).apply(storeValue.crossCons(returnTrue.crossCons(Compound.nil)),null,globals);
// Passes the arrow as the only argument to the SequenceMethod result.
Flowable eachCall = env.lookupVariable(SymbolCatalog.CallKeyword).apply(sequence.crossCons(env.lookupVariable(SymbolCatalog.ArrowKeyword).apply(lambdaParams.crossCons(lambdaBody.crossCons(Compound.nil)),null,globals).crossCons(Compound.nil)),null,globals);
// Calls CompletionMethod, with no arguments, on the result of that call.
Flowable completion = env.lookupVariable(SymbolCatalog.CallKeyword).apply(env.lookupVariable(SymbolCatalog.DotKeyword).apply(eachCall.crossCons(env.lookupVariable(SymbolCatalog.IdKeyword).apply(UpgradeMappings.CompletionMethodArgs ?? (UpgradeMappings.CompletionMethodArgs = new Compound(UpgradeMappings.CompletionMethod,Compound.nil)),null,globals).crossCons(Compound.nil)),null,globals).crossCons(Compound.nil),null,globals);
// The declaration must come before completion because the arrow body refers to the temporary by
// name.
return (Flowable)(env.lookupVariable(SymbolCatalog.SeqKeyword).apply(declaration.crossCons(completion.crossCons(Compound.nil)),null,globals));
}
/// <summary>
/// Entry point for the first shape. It requires the CallModifier functor and matches that
/// expression's argument list, and otherwise returns the empty stream.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseRowArgs(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
if((exp=(Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.CallModifier)))!=null){
return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(EvaluateRowArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals));
}
else{
return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
}}
/// <summary>
/// Matches the first argument as a dot pair through ParseColumnForm, then label 2 continues with
/// the tail, and an empty argument list fails. Example: call(dot(g, c), params(v)) binds X=g and
/// Y=c, then passes (params(v)) on.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateRowArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
if(!(exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)){
return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(ParseColumnForm(exp.car,cframe,env,globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, ((object[])new object[]{exp.cdr,env,globals}))));
}
else{
return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
}}
/// <summary>
/// Matches the second argument as a one-entry parameter list, then label 1 binds the rest as F.
/// Fewer than two arguments fail here.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateRowList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
if(!(exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)){
return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(ParseRowItems(exp.car,cframe,env,globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, ((object[])new object[]{exp.cdr,env,globals}))));
}
else{
return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
}}
/// <summary>
/// Label 1 target, which binds the same way as BindSegmentForm.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRowSegmentForm(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(BindRowSegment(exp,exp,cframe,env,globals));
}
/// <summary>
/// Binds F to a SegmentAtom over the arguments after the parameter list, which is empty when there
/// are none.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRowSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(cframe=(cframe).addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.FSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))));
}
/// <summary>
/// Requires ParamListModifier and hands its entries to ValidateSingleRow.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseRowItems(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
if((exp=(Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ParamListModifier)))!=null){
return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(ValidateSingleRow(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals));
}
else{
return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
}}
/// <summary>
/// Accepts exactly one entry. An empty list or two or more entries fail, which leaves two-entry
/// lists to the second shape.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ValidateSingleRow(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
if(!(exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && exp.cdr==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil){
return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(EvaluateRowCell(exp.car,cframe,env,globals));
}
else{
return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
}}
/// <summary>
/// Produces up to two candidate frames for Item. ParseCellValue's unwrapped binding is interleaved
/// with a deferred GenericPromise (label 0) that binds the cell as written. For a cell paren(v) the
/// candidates bind Item to v and to paren(v); for a plain v only the second exists.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateRowCell(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(ParseCellValue(exp,cframe,env,globals).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 0, ((object[])new object[]{exp,cframe,env,globals}))));
}
/// <summary>
/// Label 0 target, which binds Item to the cell unchanged; this step has no failing case.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindCellValueDirect(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
cframe=(cframe).addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.ItemSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp))));
return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(cframe);
}
/// <summary>
/// Requires the ParenModifier functor. Anything else gives the empty stream and leaves only the
/// direct binding from BindCellValueDirect.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseCellValue(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
if((exp=(Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ParenModifier)))!=null){
return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(BindCellArg(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals));
}
else{
return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
}}
/// <summary>
/// Accepts exactly one wrapped operand and binds Item to it, so paren() or paren(a, b) fail.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindCellArg(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
if(!(exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && exp.cdr==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil){
cframe=(cframe).addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.ItemSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(cframe);
}
else{
return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
}}
/// <summary>
/// Same dot-pair check as ParseBindingForm, used by the first shape.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseColumnForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
if((exp=(Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.DotModifier)))!=null){
return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(BindColumnPair(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals));
}
else{
return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
}}
/// <summary>
/// Binds X and Y from exactly two operands, the same way BindPairArgs does.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindColumnPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
if((exp.Length()==2)){
cframe=(cframe).addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.XSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
exp=exp.cdr;
cframe=(cframe).addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.YSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
exp=exp.cdr;
return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(cframe);
}
else{
return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
}}
/// <summary>
/// Continuation dispatcher. Labels 1 to 4 receive the frame from the preceding step as arg and read
/// tail, env and globals from state. Label 0 comes from a promise, so its frame is state[1],
/// captured when the promise was built. An unknown label leaves result as null.
/// </summary>
public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label,object[] state,Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg){
Flowable result=null;
switch(label) {
case 4:
result=EvaluateArgListRest((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
break;
case 3:
result=BindSegmentForm((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
break;
case 2:
result=EvaluateRowList((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
break;
case 1:
result=BindRowSegmentForm((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
break;
case 0:
result=BindCellValueDirect((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1],(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2],(Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
break;
}
return result;
}
/// <summary>
/// Branch bodies chosen by GenerateCSharpFlag: 168 and 167 serve the first shape in
/// EvaluateAddItem, and 166 and 165 supply the argument nested inside 167. An unknown label returns
/// null.
/// </summary>
public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable ifmethod(int label,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
Flowable result=null;
switch(label) {
case 167:
// Builds a call of HelperFunction with the converted X's GridMember and HelperArgument, then reads
// ResultMember and ResultMethod on that call's result.
Flowable helperName = env.lookupVariable(SymbolCatalog.IdKeyword).apply(UpgradeMappings.HelperFunctionArgs ?? (UpgradeMappings.HelperFunctionArgs = new Compound(UpgradeMappings.HelperFunction,Compound.nil)),null,globals);
Flowable gridMember = env.lookupVariable(SymbolCatalog.DotKeyword).apply(env.lookupVariable(SymbolCatalog.ToResult).apply(env.lookupVariable(SymbolCatalog.XSymbol).crossCons(Compound.nil),null,globals).crossCons(env.lookupVariable(SymbolCatalog.IdKeyword).apply(UpgradeMappings.GridMemberArgs ?? (UpgradeMappings.GridMemberArgs = new Compound(UpgradeMappings.GridMember,Compound.nil)),null,globals).crossCons(Compound.nil)),null,globals);
Flowable helperCall = env.lookupVariable(SymbolCatalog.FuncallKeyword).apply(helperName.crossCons(gridMember.crossCons(env.lookupVariable(SymbolCatalog.IdKeyword).apply(UpgradeMappings.HelperArgumentArgs ?? (UpgradeMappings.HelperArgumentArgs = new Compound(UpgradeMappings.HelperArgument,Compound.nil)),null,globals).crossCons(Compound.nil))),null,globals);
Flowable resultMember = env.lookupVariable(SymbolCatalog.DotKeyword).apply(helperCall.crossCons(env.lookupVariable(SymbolCatalog.IdKeyword).apply(UpgradeMappings.ResultMemberArgs ?? (UpgradeMappings.ResultMemberArgs = new Compound(UpgradeMappings.ResultMember,Compound.nil)),null,globals).crossCons(Compound.nil)),null,globals);
Flowable resultMethod = env.lookupVariable(SymbolCatalog.DotKeyword).apply(resultMember.crossCons(env.lookupVariable(SymbolCatalog.IdKeyword).apply(UpgradeMappings.ResultMethodArgs ?? (UpgradeMappings.ResultMethodArgs = new Compound(UpgradeMappings.ResultMethod,Compound.nil)),null,globals).crossCons(Compound.nil)),null,globals);
// Item is converted with ToResult, and its TextMember is taken.
Flowable itemText = env.lookupVariable(SymbolCatalog.DotKeyword).apply(env.lookupVariable(SymbolCatalog.ToResult).apply(env.lookupVariable(SymbolCatalog.ItemSymbol).crossCons(Compound.nil),null,globals).crossCons(env.lookupVariable(SymbolCatalog.IdKeyword).apply(UpgradeMappings.TextMemberArgs ?? (UpgradeMappings.TextMemberArgs = new Compound(UpgradeMappings.TextMember,Compound.nil)),null,globals).crossCons(Compound.nil)),null,globals);
// The argument to the TextMember call again depends on the flag: a nested ifinternalfunction
// chooses label 166 or 165.
Flowable itemCall = env.lookupVariable(SymbolCatalog.FuncallKeyword).apply(itemText.crossCons(env.lookupVariable(SymbolCatalog.GenerateCSharpFlag).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(166,165, this, env,globals)).crossCons(Compound.nil)),null,globals);
// Calls ResultMethod with the item call as its only argument.
result=env.lookupVariable(SymbolCatalog.FuncallKeyword).apply(resultMethod.crossCons(itemCall.crossCons(Compound.nil)),null,globals);
break;
case 168:
result=InitializeGridSession(env,globals);
break;
case 165:
// Supplies the plain identifier FallbackIdentifier as the argument.
result=env.lookupVariable(SymbolCatalog.IdKeyword).apply(UpgradeMappings.FallbackIdentifierArgs ?? (UpgradeMappings.FallbackIdentifierArgs = new Compound(UpgradeMappings.FallbackIdentifier,Compound.nil)),null,globals);
break;
case 166:
// Applies StringSymbol to CsStringValue and CsStringOption, then wraps the result in
// CsStringKeyword.
result=env.lookupVariable(SymbolCatalog.CsStringKeyword).apply(env.lookupVariable(SymbolCatalog.StringSymbol).apply(UpgradeMappings.CsStringArgs ?? (UpgradeMappings.CsStringArgs = new Compound(UpgradeMappings.CsStringValue,new Compound(UpgradeMappings.CsStringOption,Compound.nil))),null,globals).crossCons(Compound.nil),null,globals);
break;
}
return result;
}
}
}
