/*
 * Implements four pattern-rewrite rules in one closure, and the numeric closure id picks which
 * rule runs. Each rule matches an argument list against a fixed shape and binds its pieces into a
 * Frame. On success, the rule adjoins that frame to the closure's environment and builds a new
 * expression by applying functions looked up there. A step signals failure by returning
 * KStream.theEmptyStream and success by returning the frame itself as a Flowable. Alternatives and
 * variable-length segments are deferred through GenericPromise and GenericInternalFunction
 * objects, which call back into call with a numeric label and a saved state array; rules 0 and 1
 * yield every solution when the caller passes CallXOperatorSymbol and otherwise only the first.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_Wjtvbm_Cbtjd_6_wc_tubufnfou_mtq
{
using System;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;
/// <summary>
/// Each label created in this class must keep the same state array layout as the matching case in
/// call, because call casts every slot by position.
/// </summary>
[Serializable()]public class MatchClosure2:ClosureAtom
{
/// <summary>
/// Matches only a list of exactly two elements, binding the first to EventRefSymbol and the second
/// to ArgsSymbol in a fresh frame; any other length fails with the empty stream. Example: (e (a b))
/// binds e and (a b).
/// </summary>
public Flowable BindTwoArgs(Compound exp,Environment env,Globals globals)
{
Frame tectframe__ncont = PairFrame.nil;
if((exp.Length() == 2))
{
tectframe__ncont = tectframe__ncont.addBinding(new Binding(SymbolRegistry.EventRefSymbol,exp.car));
exp = exp.cdr;
tectframe__ncont = tectframe__ncont.addBinding(new Binding(SymbolRegistry.ArgsSymbol,exp.car));
exp = exp.cdr;
return tectframe__ncont;
}
else
{
return KStream.theEmptyStream;
}
}
/// <summary>
/// Needs the BindTwoArgs frame adjoined to env. RaiseEvent gets a two-element list: ResArrow of the
/// event reference, and ParamMarker applied to ResArrow of the args. The crossAppend with nil makes
/// ResArrow's result list itself ParamMarker's argument list rather than one argument.
/// </summary>
public Flowable BuildPairResult(Environment env,Globals globals)
{
return env.lookupVariable(SymbolRegistry.RaiseEventSymbol).apply(env.lookupVariable(SymbolRegistry.ResArrowSymbol).apply(env.lookupVariable(SymbolRegistry.EventRefSymbol).crossCons(Compound.nil),null,globals).crossCons(env.lookupVariable(SymbolRegistry.ParamMarkerSymbol).apply(env.lookupVariable(SymbolRegistry.ResArrowSymbol).apply(env.lookupVariable(SymbolRegistry.ArgsSymbol).crossCons(Compound.nil),null,globals).crossAppend(Compound.nil),null,globals).crossCons(Compound.nil)),null,globals);
}
/// <summary>
/// Matches only exactly four elements, bound in order to Modifiers, Type, Name and Args; any other
/// length fails.
/// </summary>
public Flowable BindFourArgs(Compound exp,Environment env,Globals globals)
{
Frame tectframe__ncont = PairFrame.nil;
if((exp.Length() == 4))
{
tectframe__ncont = tectframe__ncont.addBinding(new Binding(SymbolRegistry.ModifiersSymbol,exp.car));
exp = exp.cdr;
tectframe__ncont = tectframe__ncont.addBinding(new Binding(SymbolRegistry.TypeSymbol,exp.car));
exp = exp.cdr;
tectframe__ncont = tectframe__ncont.addBinding(new Binding(SymbolRegistry.NameSymbol,exp.car));
exp = exp.cdr;
tectframe__ncont = tectframe__ncont.addBinding(new Binding(SymbolRegistry.ArgsSymbol,exp.car));
exp = exp.cdr;
return tectframe__ncont;
}
else
{
return KStream.theEmptyStream;
}
}
/// <summary>
/// When EmptySegment reports the bound modifiers as non-false, Modifiers is replaced in env by
/// AddPublicModifier's result; otherwise the TRUE branch changes nothing. forceAllSolutions runs
/// this eagerly, so the return expression below already reads the rewritten Modifiers.
/// </summary>
public Flowable ApplyConditionalRewrite(Environment env,Globals globals)
{
(((env.lookupVariable(SymbolRegistry.EmptySegmentSymbol).apply(env.lookupVariable(SymbolRegistry.ModifiersSymbol).crossCons(Compound.nil),null,globals).getHead() == Globals.FALSE)?Globals.TRUE:env.setVariable(SymbolRegistry.ModifiersSymbol,env.lookupVariable(SymbolRegistry.AddPublicModifierSymbol).apply(env.lookupVariable(SymbolRegistry.ModifiersSymbol).crossCons(Compound.nil),null,globals)))).forceAllSolutions();
// DelegateDecl's argument list is ResArrow of the modifiers spliced in front of three elements:
// ResArrow of the type, the name, and ArgsMarker applied to the spread ResArrow of the args.
return env.lookupVariable(SymbolRegistry.DelegateDeclSymbol).apply(env.lookupVariable(SymbolRegistry.ResArrowSymbol).apply(env.lookupVariable(SymbolRegistry.ModifiersSymbol).crossCons(Compound.nil),null,globals).crossAppend(env.lookupVariable(SymbolRegistry.ResArrowSymbol).apply(env.lookupVariable(SymbolRegistry.TypeSymbol).crossCons(Compound.nil),null,globals).crossCons(env.lookupVariable(SymbolRegistry.NameSymbol).crossCons(env.lookupVariable(SymbolRegistry.ArgsMarkerSymbol).apply(env.lookupVariable(SymbolRegistry.ResArrowSymbol).apply(env.lookupVariable(SymbolRegistry.ArgsSymbol).crossCons(Compound.nil),null,globals).crossAppend(Compound.nil),null,globals).crossCons(Compound.nil)))),null,globals);
}
/// <summary>
/// Requires at least two elements, binding UseEventHandler and Modifiers, then passes the remainder
/// to MatchSegmentRest as both current position and segment start. A list with fewer than two
/// elements fails at the first nil test reached.
/// </summary>
public Flowable MatchSegmentList(Compound exp,Environment env,Globals globals)
{
Frame tectframe__ncont = PairFrame.nil;
bool tectbool__pject2;
tectbool__pject2 = (exp == Compound.nil);
if((tectbool__pject2 == false))
{
// UseEventHandler is read later by ExpandTemplate to choose DefaultName.
tectframe__ncont = tectframe__ncont.addBinding(new Binding(SymbolRegistry.UseEventHandlerSymbol,exp.car));
exp = exp.cdr;
}
else
{
return KStream.theEmptyStream;
}
tectbool__pject2 = (exp == Compound.nil);
if((tectbool__pject2 == false))
{
tectframe__ncont = tectframe__ncont.addBinding(new Binding(SymbolRegistry.ModifiersSymbol,exp.car));
exp = exp.cdr;
}
else
{
return KStream.theEmptyStream;
}
return MatchSegmentRest(exp,exp,tectframe__ncont,env,globals);
}
/// <summary>
/// Binds TypeOpt to a SegmentAtom from iseg up to exp and grows it with setEnd as exp advances. The
/// binding is added once before the loop, so the frame sees the mutated end when BindTail succeeds.
/// Example: with (T1 T2 n a) left, BindTail fails on four and three elements, then succeeds on (n
/// a), giving TypeOpt (T1 T2), Name n and Args a.
/// </summary>
public Flowable MatchSegmentRest(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
{
// The frame without TypeOpt is kept so a resumed search through label 15 adds a fresh SegmentAtom
// instead of sharing this mutated one.
Frame _frame_29_codeframe = cframe;
Flowable holder_result = null;
SegmentAtom lv_1_38_dummy_ = new SegmentAtom(iseg,exp);
cframe = cframe.addBinding(new Binding(SymbolRegistry.TypeOptSymbol,lv_1_38_dummy_));
for(;(exp != Compound.nil);)
{
bool tectbool__pject2;
holder_result = BindTail(exp,cframe,env,globals);
tectbool__pject2 = (holder_result != KStream.theEmptyStream);
if(tectbool__pject2)
{
// The first frame is returned interleaved with a promise that restarts the search one element
// further along, so callers wanting every solution can keep enumerating splits.
return holder_result.interleave(new GenericPromise(this,15,new object[]{exp,iseg,_frame_29_codeframe,env,globals}));
}
exp = exp.cdr;
lv_1_38_dummy_.setEnd(exp);
}
// This last attempt covers the segment having taken every remaining element, leaving exp at nil.
return BindTail(exp,cframe,env,globals);
}
/// <summary>
/// Succeeds only when exactly two elements remain, adding Name and Args on top of the given frame.
/// </summary>
public Flowable BindTail(Compound exp,Frame cframe,Environment env,Globals globals)
{
if((exp.Length() == 2))
{
cframe = cframe.addBinding(new Binding(SymbolRegistry.NameSymbol,exp.car));
exp = exp.cdr;
cframe = cframe.addBinding(new Binding(SymbolRegistry.ArgsSymbol,exp.car));
exp = exp.cdr;
return cframe;
}
else
{
return KStream.theEmptyStream;
}
}
/// <summary>
/// The statements must run in this order because each reads what the earlier ones defined. Handler
/// starts as nil and NewModifiers holds ResArrow of the modifiers. DefaultName is the bound Name
/// when UseEventHandler is FALSE, otherwise the EventSuffix atom. ExpandTemplateRest runs only when
/// GenerateCsharp is non-false; it reads DefaultName and may overwrite Handler and NewModifiers.
/// Afterwards, a Handler that EqualQuery finds equal to EventHandlerSuffix gets SystemPrefix
/// prepended by StringAppend.
/// </summary>
public Flowable ExpandTemplate(Environment env,Globals globals)
{
((env.defineVariable(SymbolRegistry.HandlerSymbol,Compound.nil) as Sexp)).forceAllSolutions();
((env.defineVariable(SymbolRegistry.NewModifiersSymbol,env.lookupVariable(SymbolRegistry.ResArrowSymbol).apply(env.lookupVariable(SymbolRegistry.ModifiersSymbol).crossCons(Compound.nil),null,globals)) as Sexp)).forceAllSolutions();
((env.defineVariable(SymbolRegistry.DefaultNameSymbol,((env.lookupVariable(SymbolRegistry.UseEventHandlerSymbol).getHead() == Globals.FALSE)?env.lookupVariable(SymbolRegistry.NameSymbol):WellKnownAtoms.EventSuffix)) as Sexp)).forceAllSolutions();
(((env.lookupVariable(SymbolRegistry.GenerateCsharpSymbol).getHead() == Globals.FALSE)?Globals.TRUE:ExpandTemplateRest(env,globals))).forceAllSolutions();
(((env.lookupVariable(SymbolRegistry.EqualQuerySymbol).apply(env.lookupVariable(SymbolRegistry.HandlerSymbol).crossCons(WellKnownAtoms.EventHandlerSuffix.crossCons(Compound.nil)),null,globals).getHead() == Globals.FALSE)?Globals.TRUE:env.setVariable(SymbolRegistry.HandlerSymbol,env.lookupVariable(SymbolRegistry.StringAppendSymbol).apply(WellKnownAtoms.SystemPrefix.crossCons(env.lookupVariable(SymbolRegistry.HandlerSymbol).crossCons(Compound.nil)),null,globals)))).forceAllSolutions();
// EventMarker receives NewModifiers, ResArrow of TypeOpt and Handler, all spliced by crossAppend,
// followed by Name and ArgsMarker over the spread args. With GenerateCsharp FALSE, Handler is
// still nil and adds no elements.
return env.lookupVariable(SymbolRegistry.EventMarkerSymbol).apply(env.lookupVariable(SymbolRegistry.NewModifiersSymbol).crossAppend(env.lookupVariable(SymbolRegistry.ResArrowSymbol).apply(env.lookupVariable(SymbolRegistry.TypeOptSymbol).crossCons(Compound.nil),null,globals).crossAppend(env.lookupVariable(SymbolRegistry.HandlerSymbol).crossAppend(env.lookupVariable(SymbolRegistry.NameSymbol).crossCons(env.lookupVariable(SymbolRegistry.ArgsMarkerSymbol).apply(env.lookupVariable(SymbolRegistry.ResArrowSymbol).apply(env.lookupVariable(SymbolRegistry.ArgsSymbol).crossCons(Compound.nil),null,globals).crossAppend(Compound.nil),null,globals).crossCons(Compound.nil))))),null,globals);
}
/// <summary>
/// Handler becomes DefaultName joined with HandlerSuffix, unless IsMigratingUserControl is
/// non-false, in which case MatchRuleBody chooses it from the event signature. ExpandTemplate
/// discards this method's return value, so only the variable updates matter.
/// </summary>
public Flowable ExpandTemplateRest(Environment env,Globals globals)
{
(env.setVariable(SymbolRegistry.HandlerSymbol,((env.lookupVariable(SymbolRegistry.IsMigratingUserControlSymbol).getHead() == Globals.FALSE)?env.lookupVariable(SymbolRegistry.StringAppendSymbol).apply(env.lookupVariable(SymbolRegistry.DefaultNameSymbol).crossCons(WellKnownAtoms.HandlerSuffix.crossCons(Compound.nil)),null,globals):MatchRuleBody(env,globals)))).forceAllSolutions();
Flowable tectobject__pject2;
// tectobject__pject2 holds the negation of the IsClassWithInterface test on the current module
// name: FALSE when that test is non-false, TRUE otherwise.
if((MUtils.the_sexecuting(SymbolRegistry.IsClassWithInterfaceSymbol,env.lookupVariable(SymbolRegistry.InterfacesManagerSymbol)).apply(env.lookupVariable(SymbolRegistry.CurrentModuleNameSymbol).crossCons(Compound.nil),null,globals).getHead() != Globals.FALSE))
{
tectobject__pject2 = Globals.FALSE;
}
else
{
tectobject__pject2 = Globals.TRUE;
}
// NewModifiers is replaced by a segment holding Public's result only when that negated test is
// TRUE and EmptySegment reports NewModifiers as non-false; every other case yields TRUE and
// changes nothing.
return ((((tectobject__pject2.getHead() == Globals.FALSE)?Globals.FALSE:env.lookupVariable(SymbolRegistry.EmptySegmentSymbol).apply(env.lookupVariable(SymbolRegistry.NewModifiersSymbol).crossCons(Compound.nil),null,globals)).getHead() == Globals.FALSE)?Globals.TRUE:env.setVariable(SymbolRegistry.NewModifiersSymbol,env.lookupVariable(SymbolRegistry.SegmentSymbol).apply(env.lookupVariable(SymbolRegistry.PublicSymbol).apply(Compound.nil,null,globals).crossCons(Compound.nil),null,globals)));
}
/// <summary>
/// Builds one expression with Epair from Name and Args and tries three fixed shapes in turn: key
/// press, key up or down, and mouse up, down or move. The handler name of the first shape that
/// matches is returned. Only emptiness of each result is checked, because these patterns bind
/// nothing and start from an empty frame.
/// </summary>
public Flowable MatchRuleBody(Environment env,Globals globals)
{
Sexp binding_value_157_exp = env.lookupVariable(SymbolRegistry.EpairSymbol).apply(env.lookupVariable(SymbolRegistry.NameSymbol).crossCons(env.lookupVariable(SymbolRegistry.ArgsSymbol).crossCons(Compound.nil)),null,globals).getHead();
Flowable holder_result = null;
Frame newframe = PairFrame.nil;
holder_result = MatchHeadFunctor(binding_value_157_exp,newframe,env,globals);
if((holder_result != KStream.theEmptyStream))
{
return WellKnownAtoms.KeyPressEventHandlerName;
}
else
{
holder_result = MatchAlternativeTail(binding_value_157_exp,newframe,env,globals);
if((holder_result != KStream.theEmptyStream))
{
return WellKnownAtoms.KeyEventHandlerName;
}
else
{
holder_result = MatchTailRule(binding_value_157_exp,newframe,env,globals);
if((holder_result != KStream.theEmptyStream))
{
return WellKnownAtoms.MouseEventHandlerName;
}
else
{
// With no shape matched, the name is DefaultName joined with HandlerSuffix, the same value
// ExpandTemplateRest uses without migration; the empty frame adjoined here adds no bindings.
holder_result = PairFrame.nil;
env = env.adjoin((Frame)holder_result.getHead());
return env.lookupVariable(SymbolRegistry.StringAppendSymbol).apply(env.lookupVariable(SymbolRegistry.DefaultNameSymbol).crossCons(WellKnownAtoms.HandlerSuffix.crossCons(Compound.nil)),null,globals);
}
}
}
}
/// <summary>
/// Start of the mouse shape: the expression must be an Epair form, and its arguments go to
/// MatchTailRest.
/// </summary>
public Flowable MatchTailRule(Sexp exp,Frame cframe,Environment env,Globals globals)
{
if(((exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolRegistry.EpairSymbol)) != null))
{
return MatchTailRest(((Compound)exp).cdr,cframe,env,globals);
}
else
{
return KStream.theEmptyStream;
}
}
/// <summary>
/// The first argument must be a mouse event atom accepted by MatchFirstAlternative; for each one
/// that matches, label 14 checks the remaining arguments with MatchSingleTail.
/// </summary>
public Flowable MatchTailRest(Compound exp,Frame cframe,Environment env,Globals globals)
{
if((exp != Compound.nil))
{
return MatchFirstAlternative(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this,14,new object[]{exp.cdr,env,globals}));
}
else
{
return KStream.theEmptyStream;
}
}
/// <summary>
/// Exactly one element must remain, and MatchSingleItem then requires it to be a SegmentAtom whose
/// value is checked further.
/// </summary>
public Flowable MatchSingleTail(Compound exp,Frame cframe,Environment env,Globals globals)
{
if(((exp != Compound.nil) && (exp.cdr == Compound.nil)))
{
return MatchSingleItem(exp.car,cframe,env,globals);
}
else
{
return KStream.theEmptyStream;
}
}
public Flowable MatchSingleItem(Sexp exp,Frame cframe,Environment env,Globals globals)
{
if(((exp as SegmentAtom) != null))
{
return MatchSegmentTail(((SegmentAtom)exp).segmentValue(),cframe,env,globals);
}
else
{
return KStream.theEmptyStream;
}
}
/// <summary>
/// The segment must hold exactly two elements. The first is skipped, and the second must be a
/// VbArgKeyword form. Example: (p (VbArgKeyword ...)) passes, while a segment of one or three
/// elements fails.
/// </summary>
public Flowable MatchSegmentTail(Compound exp,Frame cframe,Environment env,Globals globals)
{
bool tectbool__pject2;
tectbool__pject2 = (exp == Compound.nil);
if((tectbool__pject2 == false))
{
exp = exp.cdr;
}
else
{
return KStream.theEmptyStream;
}
tectbool__pject2 = ((exp == Compound.nil) || (exp.cdr != Compound.nil));
if((tectbool__pject2 == false))
{
return MatchSegmentItem(exp.car,cframe,env,globals);
}
else
{
return KStream.theEmptyStream;
}
}
public Flowable MatchSegmentItem(Sexp exp,Frame cframe,Environment env,Globals globals)
{
if(((exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolRegistry.VbArgKeywordSymbol)) != null))
{
return MatchSegmentItems(((Compound)exp).cdr,cframe,env,globals);
}
else
{
return KStream.theEmptyStream;
}
}
/// <summary>
/// Skips the first argument of the VbArgKeyword form and requires the second to be a
/// ConstructorKeyword form accepted by MatchFunctorTail. Label 13 then requires exactly one
/// argument after it, so the form has exactly three arguments.
/// </summary>
public Flowable MatchSegmentItems(Compound exp,Frame cframe,Environment env,Globals globals)
{
bool tectbool__pject2;
tectbool__pject2 = (exp == Compound.nil);
if((tectbool__pject2 == false))
{
exp = exp.cdr;
}
else
{
return KStream.theEmptyStream;
}
tectbool__pject2 = (exp == Compound.nil);
if((tectbool__pject2 == false))
{
return MatchFunctorTail(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this,13,new object[]{exp.cdr,env,globals}));
}
else
{
return KStream.theEmptyStream;
}
}
/// <summary>
/// Passes the frame through unchanged when exactly one element remains.
/// </summary>
public Flowable MatchEmptyTail(Compound exp,Frame cframe,Environment env,Globals globals)
{
if(((exp != Compound.nil) && (exp.cdr == Compound.nil)))
{
return cframe;
}
else
{
return KStream.theEmptyStream;
}
}
public Flowable MatchFunctorTail(Sexp exp,Frame cframe,Environment env,Globals globals)
{
if(((exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolRegistry.ConstructorKeywordSymbol)) != null))
{
return MatchEmptyMarker(((Compound)exp).cdr,cframe,env,globals);
}
else
{
return KStream.theEmptyStream;
}
}
/// <summary>
/// The ConstructorKeyword form must have a single argument equal to MouseEventArgsType by equalp.
/// </summary>
public Flowable MatchEmptyMarker(Compound exp,Frame cframe,Environment env,Globals globals)
{
if(((exp != Compound.nil) && (exp.cdr == Compound.nil) && exp.car.equalp(WellKnownAtoms.MouseEventArgsType)))
{
return cframe;
}
else
{
return KStream.theEmptyStream;
}
}
/// <summary>
/// Tries MouseUp here. Label 12 then tries MouseDown and chains label 11 for MouseMove, with all
/// results merged by interleave. The saved frame is handed to each alternative unchanged.
/// </summary>
public Flowable MatchFirstAlternative(Sexp exp,Frame cframe,Environment env,Globals globals)
{
Frame hold_var_1exp = cframe;
Flowable holder_result = null;
holder_result = MatchLiteralC(exp,cframe,env,globals);
return holder_result.interleave(new GenericPromise(this,12,new object[]{exp,hold_var_1exp,env,globals}));
}
/// <summary>
/// Each literal test passes the frame through when the expression equals its atom by equalp and
/// fails otherwise.
/// </summary>
public Flowable MatchLiteralA(Sexp exp,Frame cframe,Environment env,Globals globals)
{
if((exp.equalp(WellKnownAtoms.MouseMoveEvent) == false))
{
return KStream.theEmptyStream;
}
return cframe;
}
public Flowable MatchLiteralB(Sexp exp,Frame cframe,Environment env,Globals globals)
{
if((exp.equalp(WellKnownAtoms.MouseDownEvent) == false))
{
return KStream.theEmptyStream;
}
return cframe;
}
public Flowable MatchLiteralC(Sexp exp,Frame cframe,Environment env,Globals globals)
{
if((exp.equalp(WellKnownAtoms.MouseUpEvent) == false))
{
return KStream.theEmptyStream;
}
return cframe;
}
/// <summary>
/// Start of the key up or down shape. It has the same layout as the mouse shape, but the first
/// Epair argument must be KeyUp or KeyDown and the constructor argument KeyEventArgsType.
/// </summary>
public Flowable MatchAlternativeTail(Sexp exp,Frame cframe,Environment env,Globals globals)
{
if(((exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolRegistry.EpairSymbol)) != null))
{
return MatchAlternativeItems(((Compound)exp).cdr,cframe,env,globals);
}
else
{
return KStream.theEmptyStream;
}
}
/// <summary>
/// Label 10 checks the rest of the Epair arguments with MatchTailSingle for each frame the event
/// alternatives produce.
/// </summary>
public Flowable MatchAlternativeItems(Compound exp,Frame cframe,Environment env,Globals globals)
{
if((exp != Compound.nil))
{
return MatchHeadAlternatives(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this,10,new object[]{exp.cdr,env,globals}));
}
else
{
return KStream.theEmptyStream;
}
}
public Flowable MatchTailSingle(Compound exp,Frame cframe,Environment env,Globals globals)
{
if(((exp != Compound.nil) && (exp.cdr == Compound.nil)))
{
return MatchTailItem(exp.car,cframe,env,globals);
}
else
{
return KStream.theEmptyStream;
}
}
public Flowable MatchTailItem(Sexp exp,Frame cframe,Environment env,Globals globals)
{
if(((exp as SegmentAtom) != null))
{
return MatchTailSegment(((SegmentAtom)exp).segmentValue(),cframe,env,globals);
}
else
{
return KStream.theEmptyStream;
}
}
/// <summary>
/// Same two-element segment rule as MatchSegmentTail: the second element must be a VbArgKeyword
/// form.
/// </summary>
public Flowable MatchTailSegment(Compound exp,Frame cframe,Environment env,Globals globals)
{
bool tectbool__pject2;
tectbool__pject2 = (exp == Compound.nil);
if((tectbool__pject2 == false))
{
exp = exp.cdr;
}
else
{
return KStream.theEmptyStream;
}
tectbool__pject2 = ((exp == Compound.nil) || (exp.cdr != Compound.nil));
if((tectbool__pject2 == false))
{
return MatchTailFunctor(exp.car,cframe,env,globals);
}
else
{
return KStream.theEmptyStream;
}
}
public Flowable MatchTailFunctor(Sexp exp,Frame cframe,Environment env,Globals globals)
{
if(((exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolRegistry.VbArgKeywordSymbol)) != null))
{
return MatchTailFunctorItems(((Compound)exp).cdr,cframe,env,globals);
}
else
{
return KStream.theEmptyStream;
}
}
/// <summary>
/// As in MatchSegmentItems, the VbArgKeyword form needs exactly three arguments, the middle one a
/// ConstructorKeyword form; label 9 checks the final one.
/// </summary>
public Flowable MatchTailFunctorItems(Compound exp,Frame cframe,Environment env,Globals globals)
{
bool tectbool__pject2;
tectbool__pject2 = (exp == Compound.nil);
if((tectbool__pject2 == false))
{
exp = exp.cdr;
}
else
{
return KStream.theEmptyStream;
}
tectbool__pject2 = (exp == Compound.nil);
if((tectbool__pject2 == false))
{
return MatchTailFunctorHead(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this,9,new object[]{exp.cdr,env,globals}));
}
else
{
return KStream.theEmptyStream;
}
}
public Flowable MatchTailEmpty(Compound exp,Frame cframe,Environment env,Globals globals)
{
if(((exp != Compound.nil) && (exp.cdr == Compound.nil)))
{
return cframe;
}
else
{
return KStream.theEmptyStream;
}
}
public Flowable MatchTailFunctorHead(Sexp exp,Frame cframe,Environment env,Globals globals)
{
if(((exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolRegistry.ConstructorKeywordSymbol)) != null))
{
return MatchTailFunctorEnd(((Compound)exp).cdr,cframe,env,globals);
}
else
{
return KStream.theEmptyStream;
}
}
/// <summary>
/// Here the constructor argument must equal KeyEventArgsType.
/// </summary>
public Flowable MatchTailFunctorEnd(Compound exp,Frame cframe,Environment env,Globals globals)
{
if(((exp != Compound.nil) && (exp.cdr == Compound.nil) && exp.car.equalp(WellKnownAtoms.KeyEventArgsType)))
{
return cframe;
}
else
{
return KStream.theEmptyStream;
}
}
/// <summary>
/// Tries KeyUp here, and label 8 adds KeyDown through interleave.
/// </summary>
public Flowable MatchHeadAlternatives(Sexp exp,Frame cframe,Environment env,Globals globals)
{
Frame hold_var_2exp = cframe;
Flowable holder_result = null;
holder_result = MatchHeadLiteralB(exp,cframe,env,globals);
return holder_result.interleave(new GenericPromise(this,8,new object[]{exp,hold_var_2exp,env,globals}));
}
public Flowable MatchHeadLiteralA(Sexp exp,Frame cframe,Environment env,Globals globals)
{
if((exp.equalp(WellKnownAtoms.KeyDownEvent) == false))
{
return KStream.theEmptyStream;
}
return cframe;
}
public Flowable MatchHeadLiteralB(Sexp exp,Frame cframe,Environment env,Globals globals)
{
if((exp.equalp(WellKnownAtoms.KeyUpEvent) == false))
{
return KStream.theEmptyStream;
}
return cframe;
}
/// <summary>
/// Start of the key press shape: the expression must be an Epair form, and there are no
/// alternatives for its first argument.
/// </summary>
public Flowable MatchHeadFunctor(Sexp exp,Frame cframe,Environment env,Globals globals)
{
if(((exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolRegistry.EpairSymbol)) != null))
{
return MatchHeadItems(((Compound)exp).cdr,cframe,env,globals);
}
else
{
return KStream.theEmptyStream;
}
}
/// <summary>
/// The first Epair argument must equal KeyPressEvent, and exactly one more argument must follow,
/// which must be a SegmentAtom.
/// </summary>
public Flowable MatchHeadItems(Compound exp,Frame cframe,Environment env,Globals globals)
{
bool tectbool__pject2;
tectbool__pject2 = ((exp == Compound.nil) || (exp.car.equalp(WellKnownAtoms.KeyPressEvent) == false));
if((tectbool__pject2 == false))
{
exp = exp.cdr;
}
else
{
return KStream.theEmptyStream;
}
tectbool__pject2 = ((exp == Compound.nil) || (exp.cdr != Compound.nil));
if((tectbool__pject2 == false))
{
return MatchHeadSegment(exp.car,cframe,env,globals);
}
else
{
return KStream.theEmptyStream;
}
}
public Flowable MatchHeadSegment(Sexp exp,Frame cframe,Environment env,Globals globals)
{
if(((exp as SegmentAtom) != null))
{
return MatchHeadSegmentItems(((SegmentAtom)exp).segmentValue(),cframe,env,globals);
}
else
{
return KStream.theEmptyStream;
}
}
public Flowable MatchHeadSegmentItems(Compound exp,Frame cframe,Environment env,Globals globals)
{
bool tectbool__pject2;
tectbool__pject2 = (exp == Compound.nil);
if((tectbool__pject2 == false))
{
exp = exp.cdr;
}
else
{
return KStream.theEmptyStream;
}
tectbool__pject2 = ((exp == Compound.nil) || (exp.cdr != Compound.nil));
if((tectbool__pject2 == false))
{
return MatchHeadFunctorTail(exp.car,cframe,env,globals);
}
else
{
return KStream.theEmptyStream;
}
}
public Flowable MatchHeadFunctorTail(Sexp exp,Frame cframe,Environment env,Globals globals)
{
if(((exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolRegistry.VbArgKeywordSymbol)) != null))
{
return MatchHeadFunctorItems(((Compound)exp).cdr,cframe,env,globals);
}
else
{
return KStream.theEmptyStream;
}
}
/// <summary>
/// Same three-argument VbArgKeyword layout as the other shapes; label 7 checks the final argument.
/// </summary>
public Flowable MatchHeadFunctorItems(Compound exp,Frame cframe,Environment env,Globals globals)
{
bool tectbool__pject2;
tectbool__pject2 = (exp == Compound.nil);
if((tectbool__pject2 == false))
{
exp = exp.cdr;
}
else
{
return KStream.theEmptyStream;
}
tectbool__pject2 = (exp == Compound.nil);
if((tectbool__pject2 == false))
{
return MatchHeadFunctorNext(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this,7,new object[]{exp.cdr,env,globals}));
}
else
{
return KStream.theEmptyStream;
}
}
public Flowable MatchHeadEmpty(Compound exp,Frame cframe,Environment env,Globals globals)
{
if(((exp != Compound.nil) && (exp.cdr == Compound.nil)))
{
return cframe;
}
else
{
return KStream.theEmptyStream;
}
}
public Flowable MatchHeadFunctorNext(Sexp exp,Frame cframe,Environment env,Globals globals)
{
if(((exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolRegistry.ConstructorKeywordSymbol)) != null))
{
return MatchHeadFunctorEnd(((Compound)exp).cdr,cframe,env,globals);
}
else
{
return KStream.theEmptyStream;
}
}
/// <summary>
/// The key press shape accepts only KeyPressEventArgsType as the constructor argument.
/// </summary>
public Flowable MatchHeadFunctorEnd(Compound exp,Frame cframe,Environment env,Globals globals)
{
if(((exp != Compound.nil) && (exp.cdr == Compound.nil) && exp.car.equalp(WellKnownAtoms.KeyPressEventArgsType)))
{
return cframe;
}
else
{
return KStream.theEmptyStream;
}
}
/// <summary>
/// Rule 0's matcher. It binds the first argument to Modifiers, and AdjoinMatchResult keeps that
/// frame only when GenerateCsharp is non-false. Label 5 then matches the rest with MatchRuleFirst.
/// An empty list fails.
/// </summary>
public Flowable MatchRuleList(Compound exp,Environment env,Globals globals)
{
Frame tectframe__ncont = PairFrame.nil;
if((exp != Compound.nil))
{
return AdjoinMatchResult(BindRuleHead(exp.car,tectframe__ncont,env,globals),env,globals).flatmap(new GenericInternalFunction(this,5,new object[]{exp.cdr,env,globals}));
}
else
{
return KStream.theEmptyStream;
}
}
/// <summary>
/// The next element must not be accepted by MatchRuleHead, which looks for a Void or VoidAt form
/// with no arguments. If MatchRuleHead returns anything other than the empty-stream object, this
/// match fails. Otherwise the element is bound to Type, and the rest goes to the segment search.
/// </summary>
public Flowable MatchRuleFirst(Compound exp,Frame cframe,Environment env,Globals globals)
{
bool tectbool__pject2;
tectbool__pject2 = (exp == Compound.nil);
if((tectbool__pject2 == false))
{
tectbool__pject2 = (MatchRuleHead(exp.car,cframe,env,globals) != KStream.theEmptyStream);
if(tectbool__pject2)
{
return KStream.theEmptyStream;
}
cframe = cframe.addBinding(new Binding(SymbolRegistry.TypeSymbol,exp.car));
exp = exp.cdr;
}
else
{
return KStream.theEmptyStream;
}
return MatchRuleSegments(exp,exp,cframe,env,globals);
}
/// <summary>
/// Grows MethodElements1 as MatchSegmentRest does, until MatchRuleItems finds a NopKeyword form
/// with no arguments at the current position. Label 4 resumes one element further, so each later
/// Nop form can yield another split. Example: (a (Nop) b c) gives MethodElements1 (a),
/// MethodElements2 (b) and IsInheritClassImplementation c.
/// </summary>
public Flowable MatchRuleSegments(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
{
Frame _frame_29_codeframe = cframe;
Flowable holder_result = null;
SegmentAtom lv_1_38_dummy_ = new SegmentAtom(iseg,exp);
cframe = cframe.addBinding(new Binding(SymbolRegistry.MethodElements1Symbol,lv_1_38_dummy_));
for(;(exp != Compound.nil);)
{
bool tectbool__pject2;
holder_result = MatchRuleItems(exp,cframe,env,globals);
tectbool__pject2 = (holder_result != KStream.theEmptyStream);
if(tectbool__pject2)
{
return holder_result.interleave(new GenericPromise(this,4,new object[]{exp,iseg,_frame_29_codeframe,env,globals}));
}
exp = exp.cdr;
lv_1_38_dummy_.setEnd(exp);
}
return MatchRuleItems(exp,cframe,env,globals);
}
/// <summary>
/// The element at exp must be the Nop form; label 3 continues with the elements after it.
/// </summary>
public Flowable MatchRuleItems(Compound exp,Frame cframe,Environment env,Globals globals)
{
if((exp != Compound.nil))
{
return MatchRuleFunctor(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this,3,new object[]{exp.cdr,env,globals}));
}
else
{
return KStream.theEmptyStream;
}
}
public Flowable MatchRuleRest(Compound exp,Frame cframe,Environment env,Globals globals)
{
return MatchRuleSegmentRest(exp,exp,cframe,env,globals);
}
/// <summary>
/// MethodElements2 grows until exactly one element remains, which MatchRuleLast binds. Only one
/// suffix has length one, so at most one split succeeds here.
/// </summary>
public Flowable MatchRuleSegmentRest(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
{
Frame _frame_30_codeframe = cframe;
Flowable holder_result = null;
SegmentAtom lv_1_38_dummy_ = new SegmentAtom(iseg,exp);
cframe = cframe.addBinding(new Binding(SymbolRegistry.MethodElements2Symbol,lv_1_38_dummy_));
for(;(exp != Compound.nil);)
{
bool tectbool__pject2;
holder_result = MatchRuleLast(exp,cframe,env,globals);
tectbool__pject2 = (holder_result != KStream.theEmptyStream);
if(tectbool__pject2)
{
return holder_result.interleave(new GenericPromise(this,2,new object[]{exp,iseg,_frame_30_codeframe,env,globals}));
}
exp = exp.cdr;
lv_1_38_dummy_.setEnd(exp);
}
return MatchRuleLast(exp,cframe,env,globals);
}
public Flowable MatchRuleLast(Compound exp,Frame cframe,Environment env,Globals globals)
{
if(((exp != Compound.nil) && (exp.cdr == Compound.nil)))
{
cframe = cframe.addBinding(new Binding(SymbolRegistry.IsInheritClassImplementationSymbol,exp.car));
return cframe;
}
else
{
return KStream.theEmptyStream;
}
}
public Flowable MatchRuleFunctor(Sexp exp,Frame cframe,Environment env,Globals globals)
{
if(((exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolRegistry.NopKeywordSymbol)) != null))
{
return MatchRuleFunctorItems(((Compound)exp).cdr,cframe,env,globals);
}
else
{
return KStream.theEmptyStream;
}
}
public Flowable MatchRuleFunctorItems(Compound exp,Frame cframe,Environment env,Globals globals)
{
if((exp == Compound.nil))
{
return cframe;
}
else
{
return KStream.theEmptyStream;
}
}
/// <summary>
/// Tries a Void form here and, through label 1, a VoidAt form; both must have no arguments.
/// </summary>
public Flowable MatchRuleHead(Sexp exp,Frame cframe,Environment env,Globals globals)
{
Frame hold_var_1exp = cframe;
Flowable holder_result = null;
holder_result = MatchRuleAlt(exp,cframe,env,globals);
return holder_result.interleave(new GenericPromise(this,1,new object[]{exp,hold_var_1exp,env,globals}));
}
public Flowable MatchRuleTail(Sexp exp,Frame cframe,Environment env,Globals globals)
{
return MatchRuleTailFunctor(exp,cframe,env,globals);
}
public Flowable MatchRuleTailFunctor(Sexp exp,Frame cframe,Environment env,Globals globals)
{
if(((exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolRegistry.VoidAtSymbol)) != null))
{
return MatchRuleTailItems(((Compound)exp).cdr,cframe,env,globals);
}
else
{
return KStream.theEmptyStream;
}
}
public Flowable MatchRuleTailItems(Compound exp,Frame cframe,Environment env,Globals globals)
{
if((exp == Compound.nil))
{
return cframe;
}
else
{
return KStream.theEmptyStream;
}
}
public Flowable MatchRuleAlt(Sexp exp,Frame cframe,Environment env,Globals globals)
{
if(((exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolRegistry.VoidSymbol)) != null))
{
return MatchRuleAltItems(((Compound)exp).cdr,cframe,env,globals);
}
else
{
return KStream.theEmptyStream;
}
}
public Flowable MatchRuleAltItems(Compound exp,Frame cframe,Environment env,Globals globals)
{
if((exp == Compound.nil))
{
return cframe;
}
else
{
return KStream.theEmptyStream;
}
}
/// <summary>
/// Guards a candidate frame by looking up GenerateCsharp with the frame adjoined. An empty lookup
/// fails. A singleton other than FALSE keeps the original frame, and FALSE drops it. Any other
/// stream is mapped through label 0, which returns the frame for each non-FALSE value.
/// </summary>
public Flowable AdjoinMatchResult(Flowable matchresult,Environment env,Globals globals)
{
if((matchresult == KStream.theEmptyStream))
{
return KStream.theEmptyStream;
}
Flowable holder_result;
holder_result = null;
holder_result = LookupMatchResult(env.adjoin((Frame)matchresult),globals);
if((holder_result == KStream.theEmptyStream))
{
holder_result = KStream.theEmptyStream;
}
else
{
if(holder_result.isSingletonStream())
{
if((holder_result == Globals.FALSE) == false)
{
holder_result = matchresult;
}
else
{
holder_result = KStream.theEmptyStream;
}
}
else
{
holder_result = holder_result.flatmap(new GenericInternalFunction(this,0,new object[]{matchresult}));
}
}
return holder_result;
}
public Flowable LookupMatchResult(Environment env,Globals globals)
{
return env.lookupVariable(SymbolRegistry.GenerateCsharpSymbol);
}
/// <summary>
/// The whole first argument is bound to Modifiers without any check.
/// </summary>
public Flowable BindRuleHead(Sexp exp,Frame cframe,Environment env,Globals globals)
{
cframe = cframe.addBinding(new Binding(SymbolRegistry.ModifiersSymbol,exp));
return cframe;
}
/// <summary>
/// Rebuilds the matched parts for VbSubDeclArrow: Modifiers, Type, MethodElements1 spliced in, then
/// Seq applied to Return of GetDefaultValue for the type, then MethodElements2 spliced in, and
/// finally IsInheritClassImplementation. The Seq result takes the position the Nop form held.
/// Example: m, T and (a (Nop) b c) give m, T, a, the Seq result, b and c.
/// </summary>
public Flowable BuildRuleResult(Environment env,Globals globals)
{
return env.lookupVariable(SymbolRegistry.VbSubDeclArrowSymbol).apply(env.lookupVariable(SymbolRegistry.ModifiersSymbol).crossCons(env.lookupVariable(SymbolRegistry.TypeSymbol).crossCons(env.lookupVariable(SymbolRegistry.MethodElements1Symbol).crossAppend(env.lookupVariable(SymbolRegistry.SeqKeywordSymbol).apply(env.lookupVariable(SymbolRegistry.ReturnKeywordSymbol).apply(env.lookupVariable(SymbolRegistry.GetDefaultValueSymbol).apply(env.lookupVariable(SymbolRegistry.TypeSymbol).crossCons(Compound.nil),null,globals).crossCons(Compound.nil),null,globals).crossCons(Compound.nil),null,globals).crossCons(env.lookupVariable(SymbolRegistry.MethodElements2Symbol).crossAppend(env.lookupVariable(SymbolRegistry.IsInheritClassImplementationSymbol).crossCons(Compound.nil)))))),null,globals);
}
/// <summary>
/// Resumes a deferred step. The label picks the method, state holds the values saved when the
/// promise or internal function was made, and arg is the previous step's frame for flatmap labels.
/// Labels 15, 4 and 2 restart a segment search one element further, using cdr of the saved position
/// and the frame saved before the segment binding.
/// </summary>
public override Flowable call(int label,object[] state,Sexp arg)
{
Flowable holder_result = null;
switch(label)
{
// Labels 16 and 6 finish rules 1 and 0 for each solution frame, adjoining it to the closure's own
// env. They write the shared InternalFunction.addjoinresult field and read it immediately
// afterwards.
case 16:
InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
holder_result = ExpandTemplate(InternalFunction.addjoinresult,((Globals)state[0]));
break;
case 15:
holder_result = MatchSegmentRest(((Compound)state[0]).cdr,((Compound)state[1]),((Frame)state[2]),((Environment)state[3]),((Globals)state[4]));
break;
case 14:
holder_result = MatchSingleTail(((Compound)state[0]),(Frame)arg,((Environment)state[1]),((Globals)state[2]));
break;
case 13:
holder_result = MatchEmptyTail(((Compound)state[0]),(Frame)arg,((Environment)state[1]),((Globals)state[2]));
break;
// The extra promise makes MouseMove the third mouse alternative after MouseDown.
case 12:
Flowable literalResult = MatchLiteralB(((Sexp)state[0]),((Frame)state[1]),((Environment)state[2]),((Globals)state[3]));
holder_result = literalResult.interleave(new GenericPromise(this,11,new object[]{((Sexp)state[0]),((Frame)state[1]),((Environment)state[2]),((Globals)state[3])}));
break;
case 11:
holder_result = MatchLiteralA(((Sexp)state[0]),((Frame)state[1]),((Environment)state[2]),((Globals)state[3]));
break;
case 10:
holder_result = MatchTailSingle(((Compound)state[0]),(Frame)arg,((Environment)state[1]),((Globals)state[2]));
break;
case 9:
holder_result = MatchTailEmpty(((Compound)state[0]),(Frame)arg,((Environment)state[1]),((Globals)state[2]));
break;
case 8:
holder_result = MatchHeadLiteralA(((Sexp)state[0]),((Frame)state[1]),((Environment)state[2]),((Globals)state[3]));
break;
case 7:
holder_result = MatchHeadEmpty(((Compound)state[0]),(Frame)arg,((Environment)state[1]),((Globals)state[2]));
break;
case 6:
InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
holder_result = BuildRuleResult(InternalFunction.addjoinresult,((Globals)state[0]));
break;
case 5:
holder_result = MatchRuleFirst(((Compound)state[0]),(Frame)arg,((Environment)state[1]),((Globals)state[2]));
break;
case 4:
holder_result = MatchRuleSegments(((Compound)state[0]).cdr,((Compound)state[1]),((Frame)state[2]),((Environment)state[3]),((Globals)state[4]));
break;
case 3:
holder_result = MatchRuleRest(((Compound)state[0]),(Frame)arg,((Environment)state[1]),((Globals)state[2]));
break;
case 2:
holder_result = MatchRuleSegmentRest(((Compound)state[0]).cdr,((Compound)state[1]),((Frame)state[2]),((Environment)state[3]),((Globals)state[4]));
break;
case 1:
holder_result = MatchRuleTail(((Sexp)state[0]),((Frame)state[1]),((Environment)state[2]),((Globals)state[3]));
break;
// Filters guard values from AdjoinMatchResult: a non-FALSE value yields the frame stored in state,
// and FALSE yields the empty stream.
case 0:
if((arg != Globals.FALSE))
{
holder_result = ((Flowable)state[0]);
}
else
{
return KStream.theEmptyStream;
}
break;
}
return holder_result;
}
/// <summary>
/// Selects which of the four rules apply runs; it is set by the constructor and carried over by
/// getcopy.
/// </summary>
public int closureid = 0;
/// <summary>
/// The globals argument is not stored; only the id and the environment are kept.
/// </summary>
public MatchClosure2(int cid,Environment env,Globals globals):base(env)
{
closureid = cid;
}
/// <summary>
/// exp is both a mode flag and a fallback. With CallXOperatorSymbol, rules 1 and 0 return a stream
/// over every solution frame through labels 16 and 6; with any other value they build from the
/// first frame only. Rules 3 and 2 always build from the first frame.
/// </summary>
public override Flowable apply(Compound args,Flowable exp,Globals globals)
{
Flowable retval__pject2 = null;
Flowable holder_result = null;
bool tectbool__pject2;
switch(closureid)
{
case 3:
holder_result = BindTwoArgs(args,env,globals);
tectbool__pject2 = (holder_result != KStream.theEmptyStream);
if(tectbool__pject2)
{
// The cast relies on a successful matcher returning its frame as the head of the result.
retval__pject2 = BuildPairResult(env.adjoin((Frame)holder_result.getHead()),globals);
}
break;
case 2:
holder_result = BindFourArgs(args,env,globals);
tectbool__pject2 = (holder_result != KStream.theEmptyStream);
if(tectbool__pject2)
{
retval__pject2 = ApplyConditionalRewrite(env.adjoin((Frame)holder_result.getHead()),globals);
}
break;
case 1:
holder_result = MatchSegmentList(args,env,globals);
tectbool__pject2 = (holder_result != KStream.theEmptyStream);
if(tectbool__pject2)
{
tectbool__pject2 = (exp != SymbolRegistry.CallXOperatorSymbol);
if(tectbool__pject2)
{
retval__pject2 = ExpandTemplate(env.adjoin((Frame)holder_result.getHead()),globals);
}
else
{
retval__pject2 = holder_result.flatmap(new GenericInternalFunction(this,16,new object[]{globals}));
}
}
break;
case 0:
holder_result = MatchRuleList(args,env,globals);
tectbool__pject2 = (holder_result != KStream.theEmptyStream);
if(tectbool__pject2)
{
tectbool__pject2 = (exp != SymbolRegistry.CallXOperatorSymbol);
if(tectbool__pject2)
{
retval__pject2 = BuildRuleResult(env.adjoin((Frame)holder_result.getHead()),globals);
}
else
{
retval__pject2 = holder_result.flatmap(new GenericInternalFunction(this,6,new object[]{globals}));
}
}
break;
}
// After a failed match: CallXOperatorSymbol gets the empty stream, a SymbolAtom in exp is returned
// unchanged, and any other exp raises OutOfTheLanguageException carrying it.
tectbool__pject2 = (holder_result == KStream.theEmptyStream);
if(tectbool__pject2)
{
tectbool__pject2 = (exp == SymbolRegistry.CallXOperatorSymbol);
if(tectbool__pject2)
{
retval__pject2 = KStream.theEmptyStream;
}
else
{
tectbool__pject2 = (exp as SymbolAtom != null);
if(tectbool__pject2)
{
retval__pject2 = exp;
}
else
{throw new OutOfTheLanguageException(exp);
}

}
}
return retval__pject2;
}
/// <summary>
/// Copies the same rule bound to another environment; null is passed for globals because the
/// constructor does not use it.
/// </summary>
public override ClosureAtom getcopy(Environment env)
{
return new MatchClosure2(closureid,env,null);
}
} // class MatchClosure2
}
