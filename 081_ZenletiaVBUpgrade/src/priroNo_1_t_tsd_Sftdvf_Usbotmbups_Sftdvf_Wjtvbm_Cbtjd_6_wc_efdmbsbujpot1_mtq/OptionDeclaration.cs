/*
 * Registers pattern rules for an expression-rewriting runtime, where each rule answers a match
 * with a stream of binding frames or the empty stream. OptionDeclaration binds itself in an
 * environment when constructed and, when its body runs, defines two methods as OptionClosure
 * instances that differ only by an integer id. When applied with an empty argument list,
 * OptionClosure returns a fixed option text or delegates to whatever is bound to the
 * private-modifier accessor. Otherwise it falls back to the empty stream, the passed expression or
 * an exception. ModuleDeclarationProperty tries the option rule and the interface rule as
 * interleaved alternatives, and RedimArrayProperty binds the body of a redim form to a segment
 * variable; the symbol and text classes hold the shared atoms both sides compare against.
 */
#pragma warning disable
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_Wjtvbm_Cbtjd_6_wc_efdmbsbujpot1_mtq {
using System;
using Zenletia.VBUpgrade;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.primitives;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
[Serializable]
public class OptionDeclaration : TypeConstructor {
/// <summary>
/// Binds functor to a new OptionDeclaration, whose constructor also binds OptionRule to the same
/// instance, so one call adds two bindings to env.
/// </summary>
public static Flowable DefineOption(SymbolAtom functor,Environment env,Globals globals) {
return env.defineVariable(functor,new OptionDeclaration(env,globals));
}
public override void execbody(Environment env,Globals globals) {
// The guard keeps the two methods from being defined again on an environment that already reports
// itself initialized.
if (!env.IsInitialized()) {
// The integer passed here is the closureid that OptionClosure.apply switches on: 0 under lprint
// returns option text, 1 under res-to delegates to the private-modifier accessor.
env.defineMethod(SymbolNames.LprintKey,new OptionClosure(0,env,globals));
env.defineMethod(SymbolNames.ResToKey,new OptionClosure(1,env,globals));
}
}
/// <summary>
/// The compound is compared by reference with Compound.nil, so only the empty argument list
/// matches; it yields the empty frame as a single answer, and anything else yields the empty
/// stream, meaning no match.
/// </summary>
public override Flowable match(Compound exp,Environment env,Globals globals) {
Frame result0 = PairFrame.nil;
if ((((Object)(exp))==((Object)(Compound.nil)))) {
return result0;
}
else {
return KStream.theEmptyStream;
}
}
/// <summary>
/// Each construction rebinds OptionRule in e to the new instance, which is how DefineOption and
/// MatchOptionType find it later.
/// </summary>
public OptionDeclaration(Environment e,Globals g) : base(SymbolNames.OptionPrivModKeyword) {
env=e;
globals=g;
type=SymbolNames.OptionRule;
e.defineVariable(SymbolNames.OptionRule,this);
}
}
[Serializable]
public class OptionClosure : ClosureAtom {
/// <summary>
/// Looks up the value bound to the accessor symbol at call time and applies it with no arguments
/// and a null expression, passing its result straight through.
/// </summary>
public Flowable ApplyPrivateModifier(Environment env,Globals globals) {
return env.lookupVariable(SymbolNames.OptionPrivModAccessor).apply(Compound.nil,null,globals);
}
/// <summary>
/// env and globals are ignored; every call returns the same shared string atom.
/// </summary>
public Flowable ReturnExplicitOption(Environment env,Globals globals) {
return OptionTexts.OptionExplicitText;
}
/// <summary>
/// Selects the branch in apply; for an id other than 0 or 1, no case runs and apply returns null.
/// </summary>
public int closureid=0;
public OptionClosure(int cid,Environment env,Globals globals) : base(env) {
closureid=cid;
}

public override Flowable apply(Compound args,Flowable exp,Globals globals) {
Flowable result1  = null;
Flowable stream0 = null;
// In both cases an empty argument list succeeds with the empty frame, whose head is adjoined to
// the captured env before the helper runs. Any other argument list sets the empty stream so the
// fallback below decides the result.
switch (closureid) {
case 1 : 
if ((((Object)(args))==((Object)(Compound.nil)))) {
stream0=PairFrame.nil;
result1=ApplyPrivateModifier(env.adjoin(((Frame)stream0.getHead())),globals);
}
else {
stream0=KStream.theEmptyStream;
}
break;
case 0 : 
if ((((Object)(args))==((Object)(Compound.nil)))) {
stream0=PairFrame.nil;
result1=ReturnExplicitOption(env.adjoin(((Frame)stream0.getHead())),globals);
}
else {
stream0=KStream.theEmptyStream;
}
break;
}

// Fallback when the arguments did not match: the callxoperator symbol gets the empty stream, any
// other symbol is returned unchanged, and a non-symbol expression throws. For example, closure 0
// applied to a non-empty list with exp being the lprint symbol returns lprint itself.
if ((((Object)(stream0))==((Object)(KStream.theEmptyStream)))) {
if ((((Object)(exp))==((Object)(SymbolNames.CallXOperatorKey)))) {
result1=KStream.theEmptyStream;
}
else {
if ((exp is SymbolAtom)) {
result1=exp;
}
else {
throw new OutOfTheLanguageException(exp);
}
}
}
return result1;
}
/// <summary>
/// The copy keeps the same id but captures the new environment and passes null for globals.
/// </summary>
public override ClosureAtom getcopy(Environment env) {
return new OptionClosure(closureid,env,null);
}
}
/// <summary>
/// Code such as the callxoperator check in OptionClosure.apply compares symbols by reference
/// against these static fields, so the fields must be the very atoms SymbolTable.getSymbol hands
/// out for those names.
/// </summary>
[Serializable]
public class SymbolNames {
public static SymbolAtom VariableDeclarationRule = SymbolTable.getSymbol("r-variable-declaration");
public static SymbolAtom DataEnvSymbol = SymbolTable.getSymbol(":vb+data-env");
public static SymbolAtom DataEnvAccessor = SymbolTable.getSymbol(":vb+data-env->");
public static SymbolAtom GenerateCSharpFlag = SymbolTable.getSymbol("*generate-csharp*");
public static SymbolAtom InterfaceKeyword = SymbolTable.getSymbol(":vb+interface");
public static SymbolAtom InterfaceAccessor = SymbolTable.getSymbol(":vb+interface->");
public static SymbolAtom ModsKey = SymbolTable.getSymbol("mods");
public static SymbolAtom ImplsKey = SymbolTable.getSymbol("impls");
public static SymbolAtom InterfaceNameKey = SymbolTable.getSymbol("interface-name");
public static SymbolAtom DeclsKey = SymbolTable.getSymbol("decls");
public static SymbolAtom ImplementationRule = SymbolTable.getSymbol("r-implementation");
public static SymbolAtom ModifierRule = SymbolTable.getSymbol("r-modifier");
public static SymbolAtom ClassKeyword = SymbolTable.getSymbol(":vb+class");
public static SymbolAtom ClassAccessor = SymbolTable.getSymbol(":vb+class->");
public static SymbolAtom ConvertSubOptionalArgs = SymbolTable.getSymbol("convert-sub-optional-args");
public static SymbolAtom DeclarationsKey = SymbolTable.getSymbol("declarations");
public static SymbolAtom ClassHeaderKey = SymbolTable.getSymbol("class-header");
public static SymbolAtom ClassDeclarationsKey = SymbolTable.getSymbol("class-declarations");
public static SymbolAtom ModuleDeclarationRule = SymbolTable.getSymbol("r-module-declaration");
public static SymbolAtom ModuleHeaderRule = SymbolTable.getSymbol("r-module-header");
public static SymbolAtom PreserveKeyword = SymbolTable.getSymbol(":vb+preserve");
public static SymbolAtom PreserveAccessor = SymbolTable.getSymbol(":vb+preserve->");
public static SymbolAtom RedimArrayAccessor = SymbolTable.getSymbol(":vb+redim-array->");
public static SymbolAtom PresKey = SymbolTable.getSymbol("pres");
public static SymbolAtom VarRefKey = SymbolTable.getSymbol("var-ref");
public static SymbolAtom TypeKey = SymbolTable.getSymbol("type");
public static SymbolAtom ModifiersKey = SymbolTable.getSymbol("modifiers");
public static SymbolAtom VbModifierKey = SymbolTable.getSymbol("vb-modifier");
public static SymbolAtom PreserveRule = SymbolTable.getSymbol("r-preserve");
public static SymbolAtom RedimArrayKeyword = SymbolTable.getSymbol(":vb+redim-array");
public static SymbolAtom SegmentZeroSymbol = SymbolTable.getSymbol("s0");
public static SymbolAtom OptionBase0Keyword = SymbolTable.getSymbol(":option-base-0");
public static SymbolAtom OptionBase0Accessor = SymbolTable.getSymbol(":option-base-0->");
public static SymbolAtom OptionBase1Keyword = SymbolTable.getSymbol(":option-base-1");
public static SymbolAtom OptionBase1Accessor = SymbolTable.getSymbol(":option-base-1->");
public static SymbolAtom OptionCmpDatabaseKeyword = SymbolTable.getSymbol(":option-cmp-database");
public static SymbolAtom OptionCmpDatabaseAccessor = SymbolTable.getSymbol(":option-cmp-database->");
public static SymbolAtom OptionCmpBinKeyword = SymbolTable.getSymbol(":option-cmp-bin");
public static SymbolAtom OptionCmpBinAccessor = SymbolTable.getSymbol(":option-cmp-bin->");
public static SymbolAtom OptionCmpTxtKeyword = SymbolTable.getSymbol(":option-cmp-txt");
public static SymbolAtom OptionCmpTxtAccessor = SymbolTable.getSymbol(":option-cmp-txt->");
public static SymbolAtom OptionExplicitKeyword = SymbolTable.getSymbol(":option-explicit");
public static SymbolAtom OptionExplicitAccessor = SymbolTable.getSymbol(":option-explicit->");
public static SymbolAtom OptionStrictKeyword = SymbolTable.getSymbol(":option-strict");
public static SymbolAtom OptionStrictAccessor = SymbolTable.getSymbol(":option-strict->");
public static SymbolAtom OnOffKey = SymbolTable.getSymbol("on-off");
public static SymbolAtom OptionPrivModKeyword = SymbolTable.getSymbol(":option-priv-mod");
public static SymbolAtom OptionPrivModAccessor = SymbolTable.getSymbol(":option-priv-mod->");
public static SymbolAtom ResToKey = SymbolTable.getSymbol("res-to");
public static SymbolAtom LprintKey = SymbolTable.getSymbol("lprint");
public static SymbolAtom InterfaceRule = SymbolTable.getSymbol("r-interface");
public static SymbolAtom OptionRule = SymbolTable.getSymbol("r-option");
public static SymbolAtom SegmentKey = SymbolTable.getSymbol("segment");
public static SymbolAtom CallXOperatorKey = SymbolTable.getSymbol("callxoperator");
public static SymbolAtom OriginalStructureKey = SymbolTable.getSymbol("original-structure");
public static SymbolAtom FunctorKey = SymbolTable.getSymbol("functor");
public static SymbolAtom RestKey = SymbolTable.getSymbol("rest");
public static SymbolAtom MapSegmentKey = SymbolTable.getSymbol("map-segment");
public static SymbolAtom NewRestKey = SymbolTable.getSymbol("new-rest");
public static SymbolAtom XSymbol = SymbolTable.getSymbol("x");
public static SymbolAtom EvalKey = SymbolTable.getSymbol("eval");
public static SymbolAtom ResultKey = SymbolTable.getSymbol("result");
public static SymbolAtom EvalDepthFirstKey = SymbolTable.getSymbol("eval-depth-first");
public static SymbolAtom DeffIndentationFlag = SymbolTable.getSymbol("*deff-identation*");
}
[Serializable]
public class ModuleDeclarationProperty : Property {
/// <summary>
/// Tries the option rule first and interleaves its answers with a deferred promise labelled 0 that
/// carries exp, frame, env and globals. When forced, the promise runs MatchInterfaceType through
/// call, so an expression matches if it is either an option or an interface.
/// </summary>
public Flowable ParseModuleDeclaration(Sexp exp,Frame cframe,Environment env,Globals globals) {
Frame result2  = cframe;
Flowable preresult0 = MatchOptionType(exp,cframe,env,globals);
return preresult0.interleave(new GenericPromise(this,0,new object[]{exp,result2,env,globals}));
}

/// <summary>
/// On success the unchanged input frame is returned as a one-answer stream; on failure the empty
/// stream is returned.
/// </summary>
public Flowable MatchInterfaceType(Sexp exp,Frame cframe,Environment env,Globals globals) {
if ((AMHelper.isType((SymbolNames.InterfaceRule),exp,env,globals)==false)) {
return KStream.theEmptyStream;
}
else {
return cframe;
}
}
public Flowable MatchOptionType(Sexp exp,Frame cframe,Environment env,Globals globals) {
if ((AMHelper.isType((SymbolNames.OptionRule),exp,env,globals)==false)) {
return KStream.theEmptyStream;
}
else {
return cframe;
}
}
/// <summary>
/// Resumes deferred work by label; the state array must keep the order exp, frame, environment,
/// globals built in ParseModuleDeclaration, and any label other than 0 returns null.
/// </summary>
public override Flowable call(int label,object[] state,Sexp arg) {
Flowable result3  = null;
switch (label) {
case 0 : 
result3=MatchInterfaceType(((Sexp)state[0]),((Frame)state[1]),((Environment)state[2]),((Globals)state[3]));
break;
}

return result3;
}
public ModuleDeclarationProperty(Environment e,Globals g) {
env=e;
globals=g;
type=SymbolNames.ModuleDeclarationRule;
e.defineVariable(SymbolNames.ModuleDeclarationRule,this);
}

/// <summary>
/// Matching always starts from the empty frame, so the only bindings come from the rules tried.
/// </summary>
public override Flowable smatch(Sexp exp,Environment env,Globals globals) {
Flowable result4 = null;
Frame cframe0 = PairFrame.nil;
result4=ParseModuleDeclaration(exp,cframe0,env,globals);
return result4;
}
}
[Serializable]
public class RedimArrayProperty : Property {
public Flowable ParseRedimArray(Sexp exp,Frame cframe,Environment env,Globals globals) {
// The helper returns a non-null compound when the functor is the redim-array keyword, and exp is
// reassigned to it. Its cdr, the arguments after the functor, becomes the body.
if ((((exp=WfeHelper.wfeFunctorCheckExpression(exp,SymbolNames.RedimArrayKeyword))) != null)) {
return this.ParseRedimBody(((Compound)((Compound)exp).cdr),cframe,env,globals);
}
else {
return KStream.theEmptyStream;
}
}
public Flowable ParseRedimBody(Compound exp,Frame cframe,Environment env,Globals globals) {
return this.BindSegment(exp,exp,cframe,env,globals);
}
public Flowable BindSegment(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals) {
// Binds s0 to a segment spanning the whole body with a nil tail, and the extended frame is itself
// the one-answer result. For example, a redim-array form with arguments a and b binds s0 to the
// segment over (a b).
return (cframe=cframe.addBinding(new Binding(SymbolNames.SegmentZeroSymbol,new SegmentAtom(exp,Compound.nil))));
}
public RedimArrayProperty(Environment e,Globals g) {
this.env=e;
this.globals=g;
// Registers under the variable-declaration rule symbol, so lookups of that rule in env reach this
// property.
type=SymbolNames.VariableDeclarationRule;
this.env.defineVariable(SymbolNames.VariableDeclarationRule,this);
}

public override Flowable smatch(Sexp exp,Environment env,Globals globals) {
Flowable result5 = null;
Frame cframe1 = PairFrame.nil;
result5=this.ParseRedimArray(exp,cframe1,env,globals);
return result5;
}
}
/// <summary>
/// Shared string atoms returned as results; OptionClosure with id 0 returns OptionExplicitText.
/// </summary>
[Serializable]
public class OptionTexts {
public static StringAtom OptionBase0Text = new StringAtom("Option Base 0");
public static StringAtom OptionBase1Text = new StringAtom("Option Base 1");
public static StringAtom OptionCompareBinText = new StringAtom("Option Compare Bin");
public static StringAtom OptionCompareTextValue = new StringAtom("Option Compare Text");
public static StringAtom OptionStrictText = new StringAtom("Option Strict");
public static StringAtom OptionExplicitText = new StringAtom("Option Explicit");
public static StringAtom BlankText = new StringAtom("");
}
}
