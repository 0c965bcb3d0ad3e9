/*
 * Implements four closures of a rule-driven pass over variable declarations, with closureid
 * choosing which one apply runs: case 3 registers a declared variable in property, symbol and
 * renaming tables, case 2 records a member renaming and pairs the variable name with its reduced
 * type, case 1 works out the name a variable ends up with, and case 0 yields EmptyString. Each
 * case first binds its arguments into a frame, and that frame is adjoined to the captured
 * environment before the body runs. Pattern helpers match a Sexp against a functor and bind its
 * operands as segments. Deferred steps come back through call with a label and a saved state
 * array.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using VbLiteralAtoms = Zenletia.VBUpgrade.Declarations.VbLiteralAtoms;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_efdmbsbujpot2_mtq {
[Serializable]
public class RuleClosure3 : ClosureAtom {
/// <summary>
/// Accepts exactly one argument. An empty list, or a list with a second element, yields the empty
/// stream, which apply treats as a failed match. For args (m) the result is a frame binding
/// Modifiers to m.
/// </summary>
public Flowable BindFirstArgument( Compound exp, Environment  env, Globals  globals) {
    Frame results = (Frame)PairFrame.nil;
    if (exp==Compound.nil||exp.cdr!=Compound.nil) {
return KStream.theEmptyStream;
    }
    results=results.addBinding(new Binding(UpgradeSymbols.Modifiers, exp.car));
    return results;
}
/// <summary>
/// Runs with Modifiers bound, and order matters. TargetName and ParserRename are defined here
/// before InitializeEnvironment sets them, and Context and Key are defined before AddRenaming reads
/// them. Each side-effecting call is forced with forceAllSolutions so its effects happen at that
/// step.
/// </summary>
public Flowable EvaluateBody( Environment  env, Globals  globals) {
    (env.defineVariable(UpgradeSymbols.TargetName, env.lookupVariable(UpgradeSymbols.VarName))).forceAllSolutions();
    (env.defineVariable(UpgradeSymbols.ParserRename, Compound.nil)).forceAllSolutions();
    // Only when IsEmptySegment returns FALSE for IsRenames does the rename target replace VarName.
    // Otherwise TargetName stays VarName and ParserRename stays nil.
    if ((env.lookupVariable(UpgradeSymbols.IsEmptySegment)).apply((env.lookupVariable(UpgradeSymbols.IsRenames)).crossCons(Compound.nil), null, globals).getHead()==Globals.FALSE) {
InitializeEnvironment(env, globals).forceAllSolutions();
}
    // When TypeSymbol's head matches either pattern TryMatchHead tries, the type is passed to
    // SetTyperDeclaredWithNew with the argument list (TRUE). That list is built on first use and
    // cached in the shared static NullCompound11.
    if (TryMatchHead(env, globals).getHead()!=Globals.FALSE) {
MUtils.the_sexecuting(UpgradeSymbols.SetTyperDeclaredWithNew, env.lookupVariable(UpgradeSymbols.TypeSymbol)).apply(VbLiteralAtoms.NullCompound11 ==null? VbLiteralAtoms.NullCompound11 = new Compound((Sexp)(Flowable)Globals.TRUE, (Compound)Compound.nil): VbLiteralAtoms.NullCompound11, null, globals).forceAllSolutions();
}
    (env.lookupVariable(UpgradeSymbols.PutPropCharac)).apply((env.lookupVariable(UpgradeSymbols.PropertiesTable)).crossCons(((env.lookupVariable(UpgradeSymbols.StringAppend)).apply((env.lookupVariable(UpgradeSymbols.CurrentModuleName)).crossCons((VbLiteralAtoms.DotAtom).crossCons(env.lookupVariable(UpgradeSymbols.VarName).crossCons(Compound.nil))), null, globals).crossCons((env.lookupVariable(UpgradeSymbols.IsAVariable)).crossCons(Compound.nil)))), null, globals).forceAllSolutions();
    (env.lookupVariable(UpgradeSymbols.PutPropCharac)).apply((env.lookupVariable(UpgradeSymbols.PropertiesTable)).crossCons(((env.lookupVariable(UpgradeSymbols.StringAppend)).apply((env.lookupVariable(UpgradeSymbols.CurrentModuleName)).crossCons((VbLiteralAtoms.DotAtom).crossCons(env.lookupVariable(UpgradeSymbols.VarName).crossCons(Compound.nil))), null, globals).crossCons((env.lookupVariable(UpgradeSymbols.IsFieldWithAsNew)).crossCons(Compound.nil)))), null, globals).forceAllSolutions();
    // Adds the variable to the symbol table map with four arguments: the name, its dot-reduced
    // type, its modifiers and TRUE.
    MUtils.the_sexecuting(UpgradeSymbols.AddGlobalVar, env.lookupVariable(UpgradeSymbols.SymbolTableMap)).apply((env.lookupVariable(UpgradeSymbols.VarName).crossCons(((env.lookupVariable(UpgradeSymbols.ReduceTypeDots)).apply((env.lookupVariable(UpgradeSymbols.TypeSymbol)).crossCons(Compound.nil), null, globals).crossCons((env.lookupVariable(UpgradeSymbols.Modifiers)).crossCons(((Flowable)(Flowable)Globals.TRUE).crossCons(Compound.nil)))))), null, globals).forceAllSolutions();
    (env.defineVariable(UpgradeSymbols.Context, MUtils.the_sexecuting(UpgradeSymbols.FieldKeyword, env.lookupVariable(UpgradeSymbols.RenamingTable)))).forceAllSolutions();
    (env.defineVariable(UpgradeSymbols.Key, (env.lookupVariable(UpgradeSymbols.StringAppend)).apply((env.lookupVariable(UpgradeSymbols.CurrentModuleName)).crossCons((VbLiteralAtoms.DotAtom).crossCons(env.lookupVariable(UpgradeSymbols.VarName).crossCons(Compound.nil))), null, globals))).forceAllSolutions();
    (env.defineVariable(UpgradeSymbols.ExtensibilityRename, (env.lookupVariable(UpgradeSymbols.ExtensibilityRemaining)).apply((env.lookupVariable(UpgradeSymbols.Context)).crossCons(env.lookupVariable(UpgradeSymbols.VarName).crossCons(env.lookupVariable(UpgradeSymbols.Modifiers).crossCons(Compound.nil))), null, globals))).forceAllSolutions();
    // The renaming entry carries Context, Key, the original VarName, ParserRename (nil unless
    // renames were present) and ExtensibilityRename, so it relies on every define above.
    MUtils.the_sexecuting(UpgradeSymbols.AddRenaming, env.lookupVariable(UpgradeSymbols.RenamingTable)).apply((env.lookupVariable(UpgradeSymbols.Context)).crossCons(env.lookupVariable(UpgradeSymbols.Key).crossCons(env.lookupVariable(UpgradeSymbols.VarName).crossCons(env.lookupVariable(UpgradeSymbols.ParserRename).crossCons(env.lookupVariable(UpgradeSymbols.ExtensibilityRename).crossCons(Compound.nil))))), null, globals).forceAllSolutions();
    // The body's result. If the ActiveX components manager reports the modifiers as global, the
    // stream from its AddGlobalVar call on GetNameAndType applied to (EmptyString) is returned,
    // with NullCompound05 caching that argument list. Otherwise TRUE.
    if (MUtils.the_sexecuting(UpgradeSymbols.IsGlobalVar, env.lookupVariable(UpgradeSymbols.ActivexComponentsManager)).apply(env.lookupVariable(UpgradeSymbols.Modifiers).crossCons(Compound.nil), null, globals).getHead()!=Globals.FALSE) {
return MUtils.the_sexecuting(UpgradeSymbols.AddGlobalVar, env.lookupVariable(UpgradeSymbols.ActivexComponentsManager)).apply(env.lookupVariable(UpgradeSymbols.GetNameAndType).apply(VbLiteralAtoms.NullCompound05 ==null? VbLiteralAtoms.NullCompound05 = new Compound((Sexp)(Flowable)VbLiteralAtoms.EmptyString, (Compound)Compound.nil): VbLiteralAtoms.NullCompound05, null, globals).crossCons(Compound.nil), null, globals);
} else {
return Globals.TRUE;
}
}
/// <summary>
/// Tests the head of TypeSymbol against two patterns, TypeMarker directly and TypeDotMarker
/// deferred, starting from an empty frame. The bindings are dropped; the method returns FALSE when
/// the combined stream is the empty stream and TRUE otherwise.
/// </summary>
public Flowable TryMatchHead( Environment  env, Globals  globals) {
    var lvar1 = env.lookupVariable(UpgradeSymbols.TypeSymbol).getHead();
    Flowable lvar2 = null;
    Frame lvar3 = (Frame)PairFrame.nil;
    if ((lvar2 = InterleaveWithPromise(lvar1, lvar3, env, globals))!= KStream.theEmptyStream) {
return (Flowable)Globals.TRUE;
}
else {
lvar2 = (Frame)PairFrame.nil;
return (Flowable)Globals.FALSE;
}
}
/// <summary>
/// Interleaves the TypeMarker match with a promise labelled 2, which call later turns into
/// ParseExpression on the same exp, frame, env and globals, so both alternatives feed one stream.
/// </summary>
public Flowable InterleaveWithPromise( Sexp  exp, Frame  cframe, Environment  env, Globals  globals) {
    Frame lcframe = cframe;
    Flowable results = null;
    results =ExpandHead(exp, cframe, env, globals);
    return results.interleave(new GenericPromise((DelayedCallInterface)(Object)this, 2, new Object[] { exp, lcframe, env, globals}));
}
public Flowable ParseExpression( Sexp  exp, Frame  cframe, Environment  env, Globals  globals) {
    return ExpandOperands(exp,cframe,env,globals);
}
/// <summary>
/// Matches exp as a TypeDotMarker compound. On a mismatch WfeHelper returns null, and the empty
/// stream signals failure.
/// </summary>
public Flowable ExpandOperands( Sexp  exp, Frame  cframe, Environment  env, Globals  globals) {
    if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.TypeDotMarker))!=null) {
return CollectOperands(((Compound)exp).cdr, cframe, env, globals);
}
else {
return KStream.theEmptyStream;
}
}
public Flowable CollectOperands( Compound  exp, Frame  cframe, Environment  env, Globals  globals) {
    return AddOperandSegment(exp, exp,cframe,env,globals);
}
/// <summary>
/// Binds SymbolR to a segment of every operand after the functor; with operands (a b), SymbolR
/// holds the segment a b.
/// </summary>
public Flowable AddOperandSegment( Compound  exp, Compound  iseg, Frame  cframe, Environment  env, Globals  globals) {
    return cframe=cframe.addBinding(new Binding(UpgradeSymbols.SymbolR,new SegmentAtom(exp,Compound.nil)));
}
/// <summary>
/// Same shape as ExpandOperands but for TypeMarker, binding SymbolS instead.
/// </summary>
public Flowable ExpandHead( Sexp  exp, Frame  cframe, Environment  env, Globals  globals) {
    if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.TypeMarker))!=null) {
return CollectHeadOperands(((Compound)exp).cdr, cframe, env, globals);
}
else {
return KStream.theEmptyStream;
}
}
public Flowable CollectHeadOperands( Compound  exp, Frame  cframe, Environment  env, Globals  globals) {
    return AddHeadSegment(exp, exp,cframe,env,globals);
}
public Flowable AddHeadSegment( Compound  exp, Compound  iseg, Frame  cframe, Environment  env, Globals  globals) {
    return cframe=cframe.addBinding(new Binding(UpgradeSymbols.SymbolS,new SegmentAtom(exp,Compound.nil)));
}
/// <summary>
/// Uses setVariable, so TargetName and ParserRename must already be defined, which EvaluateBody
/// does first. Both end up holding the result of calling RenamesToName with no arguments. Only the
/// last assignment's stream is returned, and the caller forces it.
/// </summary>
public Flowable InitializeEnvironment( Environment  env, Globals  globals) {
    (env.setVariable(UpgradeSymbols.TargetName, (env.lookupVariable(UpgradeSymbols.RenamesToName)).apply(Compound.nil, null, globals))).forceAllSolutions();
    return env.setVariable(UpgradeSymbols.ParserRename, env.lookupVariable(UpgradeSymbols.TargetName));
}
/// <summary>
/// Same one-argument rule as BindFirstArgument, binding TypeName instead.
/// </summary>
public Flowable BindSingleArgument( Compound  exp, Environment  env, Globals  globals) {
    Frame results = (Frame)PairFrame.nil;
    if (exp==Compound.nil||exp.cdr!=Compound.nil) {
return KStream.theEmptyStream;
    }
    results=results.addBinding(new Binding(UpgradeSymbols.TypeName, exp.car));
    return results;
}
/// <summary>
/// When IsEmptySegment returns FALSE for IsRenames, records a renaming keyed by module, TypeName
/// and VarName joined with DotAtom. It maps to RenamesToName's result and has nil in its last two
/// fields. The return value in either case is the Epair of VarName and the dot-reduced TypeSymbol.
/// </summary>
public Flowable EvaluateConditional( Environment  env, Globals  globals) {
    if ((env.lookupVariable(UpgradeSymbols.IsEmptySegment)).apply((env.lookupVariable(UpgradeSymbols.IsRenames)).crossCons(Compound.nil), null, globals).getHead()==Globals.FALSE) {
MUtils.the_sexecuting(UpgradeSymbols.AddRenaming, env.lookupVariable(UpgradeSymbols.RenamingTable)).apply(MUtils.the_sexecuting(UpgradeSymbols.FieldKeyword, env.lookupVariable(UpgradeSymbols.RenamingTable)).crossCons((env.lookupVariable(UpgradeSymbols.StringAppend)).apply((env.lookupVariable(UpgradeSymbols.CurrentModuleName)).crossCons((VbLiteralAtoms.DotAtom).crossCons(env.lookupVariable(UpgradeSymbols.TypeName).crossCons((VbLiteralAtoms.DotAtom).crossCons(env.lookupVariable(UpgradeSymbols.VarName).crossCons(Compound.nil))))), null, globals).crossCons((env.lookupVariable(UpgradeSymbols.RenamesToName)).apply(Compound.nil, null, globals).crossCons((((Compound)Compound.nil).crossCons(((Compound)Compound.nil).crossCons(Compound.nil)))))), null, globals).forceAllSolutions();
}
    return (env.lookupVariable(UpgradeSymbols.Epair)).apply((env.lookupVariable(UpgradeSymbols.VarName)).crossCons(((env.lookupVariable(UpgradeSymbols.ReduceTypeDots)).apply((env.lookupVariable(UpgradeSymbols.TypeSymbol)).crossCons(Compound.nil), null, globals)).crossCons(Compound.nil)), null, globals);
}
/// <summary>
/// Picks the output name for VarName. With an empty IsRenames, a keyword conflict outside type
/// declarations and user-control migration goes to RsGetRenamedIdentifier. Otherwise the result is
/// VarName, with RenamedSuffix appended when the flatmapped condition is not FALSE. With renames
/// present, the new name comes from ExtendAndLookup.
/// </summary>
public Flowable ResolveBranch( Environment  env, Globals  globals) {
    if ((env.lookupVariable(UpgradeSymbols.IsEmptySegment)).apply((env.lookupVariable(UpgradeSymbols.IsRenames)).crossCons(Compound.nil), null, globals).getHead()!=Globals.FALSE) {
if (env.lookupVariable(UpgradeSymbols.ProcessingTypeDecl).getHead()==Globals.FALSE&&(env.lookupVariable(UpgradeSymbols.IsKeywordInConflictInContext)).apply((env.lookupVariable(UpgradeSymbols.VarName)).crossCons(Compound.nil), null, globals).getHead()!=Globals.FALSE&&env.lookupVariable(UpgradeSymbols.IsMigratingUserControl).getHead()==Globals.FALSE) {
return env.lookupVariable(UpgradeSymbols.RsGetRenamedIdentifier).apply((env.lookupVariable(UpgradeSymbols.VarName)).crossCons(Compound.nil), null, globals);
}
else {
// The condition works as a short-circuit or. When GenerateCsharp is FALSE the first part is FALSE
// without calling IsEqual, and ReduceCondition (label 1) falls through to comparing
// CurrentModuleName with VarName. Example: GenerateCsharp FALSE and a module name equal to VarName
// gives VarName appended with RenamedSuffix.
Flowable condition = env.lookupVariable(UpgradeSymbols.GenerateCsharp).getHead()==Globals.FALSE? (Flowable)Globals.FALSE: env.lookupVariable(UpgradeSymbols.IsEqual).apply((env.lookupVariable(UpgradeSymbols.ProcessingTypeDeclName)).crossCons(env.lookupVariable(UpgradeSymbols.VarName).crossCons(Compound.nil)), null, globals);
return condition.flatmap(new GenericInternalFunction((DelayedCallInterface)(Object)this, 1, new Object[] {env, globals})).getHead()!=Globals.FALSE? env.lookupVariable(UpgradeSymbols.StringAppend).apply((env.lookupVariable(UpgradeSymbols.VarName)).crossCons((VbLiteralAtoms.RenamedSuffix).crossCons(Compound.nil)), null, globals):env.lookupVariable(UpgradeSymbols.VarName);
}
}
else {
return ExtendAndLookup(env, globals);
}
}
/// <summary>
/// Second stage of the or in ResolveBranch. A symbolic value can't be decided and throws. FALSE
/// moves on to the module-name comparison, flatmapped through label 0. Any other value is returned
/// unchanged as the truth value.
/// </summary>
public Flowable ReduceCondition( Sexp  arg, Environment  env, Globals  globals) {
    if (arg.symbolicP()) throw new UnknownErrorException("Condition not reducible to constant");
    if (arg == Globals.FALSE) {
return (env.lookupVariable(UpgradeSymbols.IsEqual)).apply((env.lookupVariable(UpgradeSymbols.CurrentModuleName)).crossCons(env.lookupVariable(UpgradeSymbols.VarName).crossCons(Compound.nil)), null, globals).flatmap(new GenericInternalFunction((DelayedCallInterface)(Object)this, 0, new Object[] {env, globals}));
}
else {
return arg;
}
}
/// <summary>
/// Final stage of the or: rejects symbolic values and passes FALSE or any other constant through
/// unchanged.
/// </summary>
public Flowable ReduceConstantCondition( Sexp  arg, Environment  env, Globals  globals) {
    if (arg.symbolicP()) throw new UnknownErrorException("Condition not reducible to constant");
    if (arg == Globals.FALSE) {
return Globals.FALSE;
}
else {
return arg;
}
}
/// <summary>
/// Requires the first element of IsRenames to be a RenamesToMarker form with at least one operand.
/// Its first operand is bound to NewName, and the frame is adjoined to env to read it back. Any
/// other shape throws OutOfTheLanguageException with MatchCaseFlag.
/// </summary>
public Flowable ExtendAndLookup( Environment  env, Globals  globals) {
    var lvar1 = env.lookupVariable(UpgradeSymbols.SegmentFirst).apply((env.lookupVariable(UpgradeSymbols.IsRenames)).crossCons(Compound.nil), null, globals).getHead();
    Flowable lvar2 = null;
    Frame lvar3 = (Frame)PairFrame.nil;
    if ((lvar2 = ExpandRestArguments(lvar1, lvar3, env, globals))!= KStream.theEmptyStream) {
env = env.adjoin(((Frame)(Frame)lvar2.getHead()));
return env.lookupVariable(UpgradeSymbols.NewName);
}
else {
throw new OutOfTheLanguageException(VbLiteralAtoms.MatchCaseFlag);
}
}
public Flowable ExpandRestArguments( Sexp  exp, Frame  cframe, Environment  env, Globals  globals) {
    if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.RenamesToMarker))!=null) {
return CollectRestArguments(((Compound)exp).cdr, cframe, env, globals);
}
else {
return KStream.theEmptyStream;
}
}
/// <summary>
/// An empty operand list fails the match. Otherwise NewName takes the first operand and the rest go
/// to AddRestSegment.
/// </summary>
public Flowable CollectRestArguments( Compound  exp, Frame  cframe, Environment  env, Globals  globals) {
    if (exp!=Compound.nil) {
cframe = cframe.addBinding(new Binding(UpgradeSymbols.NewName, exp.car));
exp = exp.cdr;
} else {
return KStream.theEmptyStream;
}
    return AddRestSegment(exp, exp, cframe, env, globals);
}
/// <summary>
/// Binds VbctrlFlag to the remaining operands: with operands (n a b) it holds a b, and with (n) an
/// empty segment.
/// </summary>
public Flowable AddRestSegment( Compound  exp, Compound  iseg, Frame  cframe, Environment  env, Globals  globals) {
    return cframe=cframe.addBinding(new Binding(UpgradeSymbols.VbctrlFlag,new SegmentAtom(exp,Compound.nil)));
}
public Flowable GetNilResult( Environment  env, Globals  globals) {
    return VbLiteralAtoms.EmptyString;
}
/// <summary>
/// Selects the case in apply; it stays fixed for the closure's life and getcopy carries it over.
/// </summary>
public int closureid;
/// <summary>
/// globals is accepted but not stored.
/// </summary>
public RuleClosure3(int cid, Environment env, Globals globals):base(env) {
closureid = cid;
}
/// <summary>
/// Each case binds args into a frame held in lvar2 and runs its body in env extended by that frame.
/// Cases 1 and 0 take no arguments and adjoin the empty frame.
/// </summary>
public  override Flowable apply(Compound  args, Flowable exp, Globals globals) {
    Flowable lvar1 = null;
    Flowable lvar2 = null;
    bool abool;
    switch(closureid){
    case 3:
lvar2 = BindFirstArgument(args, env, globals);
abool = (lvar2 != KStream.theEmptyStream);
if(abool){
lvar1 = EvaluateBody(env.adjoin(((Frame)(Frame)lvar2.getHead())), globals);
} 
;
break;
    case 2:
lvar2 = BindSingleArgument(args, env, globals);
abool = (lvar2 != KStream.theEmptyStream);
if(abool){
lvar1 = EvaluateConditional(env.adjoin(((Frame)(Frame)lvar2.getHead())), globals);
} 
;
break;
    case 1:
// Any non-empty args list fails this zero-argument case.
abool = (args !=Compound.nil);
if(!abool){
lvar2 = (Frame)PairFrame.nil;
lvar1 = ResolveBranch(env.adjoin(((Frame)(Frame)lvar2.getHead())), globals);
}else{
lvar2 = KStream.theEmptyStream;
}
;
break;
    case 0:
abool = (args !=Compound.nil);
if(!abool){
lvar2 = (Frame)PairFrame.nil;
lvar1 = GetNilResult(env.adjoin(((Frame)(Frame)lvar2.getHead())), globals);
}else{
lvar2 = KStream.theEmptyStream;
}
;
break;
    }
    // A failed binding leaves lvar2 as the empty stream, and the result then depends on exp.
    // CallXOperator gives the empty stream, a symbol is returned unchanged, and anything else
    // throws.
    abool = (lvar2 == KStream.theEmptyStream);
    if(abool) {
        abool = (exp == UpgradeSymbols.CallXOperator);
        if (abool) {
            lvar1 = KStream.theEmptyStream; 
        } else {
            abool = (exp is SymbolAtom);
            if (abool) {
                lvar1 = exp; 
            } else {
                throw new OutOfTheLanguageException(exp);
            }  
        }  
    } 
    return lvar1;  
}
/// <summary>
/// Keeps the same case id over a different environment; globals is passed as null, which the
/// constructor ignores.
/// </summary>
public  override ClosureAtom getcopy(Environment env) {
    return new RuleClosure3(closureid,env,null);
}
/// <summary>
/// Resumes deferred work. Label 2 is the promise from InterleaveWithPromise, with state {exp,
/// frame, env, globals}. Labels 1 and 0 are the flatmap steps from ResolveBranch and
/// ReduceCondition, with state {env, globals}, applied to the incoming arg. Other labels return
/// null.
/// </summary>
public override Flowable call(int label, object[] state, Sexp arg) {
    Flowable results = null;
    switch(label) {
        case 2:
 results = ParseExpression((Sexp)((object[])state)[0],(Frame)((object[])state)[1],(Environment)((object[])state)[2],(Globals)((object[])state)[3]);
 break;
        case 1:
 results = ReduceCondition(arg, (Environment)((object[])state)[0],(Globals)((object[])state)[1]);
 break;
        case 0:
 results = ReduceConstantCondition(arg, (Environment)((object[])state)[0],(Globals)((object[])state)[1]);
 break;
    }
    return results;
}
}
}
