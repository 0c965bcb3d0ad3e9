/*
 * Rewrites VB declarations into upgraded form. DeclareVariable records a variable in the symbol
 * table, records a second entry when a common-dialog rename applies, and builds a definition node
 * from the renamed name, the converted type and the initializer. AdjustDeclaredType chooses the
 * replacement type: a parameterless Integer is kept but flagged, a fixed-length string becomes a
 * char array while a type declaration is being processed, and anything else is returned unchanged.
 * The Match methods return the incoming frame, possibly with added bindings, on success and
 * KStream.theEmptyStream on failure; callers adjoin the first frame to env before running the
 * chosen action. State passes through environment variables such as ProcessingTypeDecl,
 * StructForApiChanges and MsgTypeName, and through the symbol table reached via SymbolTableMap.
 */
using VbLiteralAtoms = Zenletia.VBUpgrade.Declarations.VbLiteralAtoms;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_efdmbsbujpot2_mtq {
public partial class ClauseClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
/// <summary>
/// Reads VarName, ModifiedType, RenamedName and InitValue from env, so all must be bound before the
/// call. Symbol-table updates are side effects forced eagerly; only the definition node built at
/// the end is returned.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DeclareVariable(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
#region internals
// Records the variable under its declared name and type. forceAllSolutions runs the lazy stream
// now, because its result is discarded and the update would otherwise never happen.
Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(UpgradeSymbols.NotifyDeclaredVar, env.lookupVariable(UpgradeSymbols.SymbolTableMap)).apply(env.lookupVariable(UpgradeSymbols.VarName).crossCons(env.lookupVariable(UpgradeSymbols.ModifiedType).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).forceAllSolutions();
Zenletia.Kablok.Runtime.evaluator.streams.Flowable framecontent1002 = default(Zenletia.Kablok.Runtime.evaluator.streams.Flowable);
// Any result other than Globals.FALSE counts as true, so a non-boolean answer from
// IsCommonDialogRenamed also takes this branch.
if (!(env.lookupVariable(UpgradeSymbols.IsCommonDialogRenamed).apply(env.lookupVariable(UpgradeSymbols.VarName).crossCons(env.lookupVariable(UpgradeSymbols.ModifiedType).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) {{
Zenletia.Kablok.Runtime.evaluator.streams.Flowable satisfy1002 = Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(UpgradeSymbols.NotifyDeclaredVar, env.lookupVariable(UpgradeSymbols.SymbolTableMap));
// The renamed entry's name is the common-dialog base name of the variable with RenamedSuffix
// removed by RemSuffix.
Zenletia.Kablok.Runtime.evaluator.streams.Flowable alternateop1002 = env.lookupVariable(UpgradeSymbols.RemSuffix).apply(env.lookupVariable(UpgradeSymbols.CommonDialogBaseName).apply(env.lookupVariable(UpgradeSymbols.VarName).crossCons(env.lookupVariable(UpgradeSymbols.ModifiedType).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(VbLiteralAtoms.RenamedSuffix.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
Zenletia.Kablok.Runtime.evaluator.streams.Flowable alternatepartialop1002 = env.lookupVariable(UpgradeSymbols.TypeDotMarker);
Zenletia.Kablok.Runtime.evaluator.streams.Flowable alternatepartialpartialop1002 = env.lookupVariable(UpgradeSymbols.IdMarker);
// The argument list is built once, on first use, and stored in the shared static
// VbLiteralAtoms.NullCompound04; later calls reuse that same compound.
Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound dialogArgs1002 = VbLiteralAtoms.NullCompound04 ?? (VbLiteralAtoms.NullCompound04 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VbLiteralAtoms.MsComDlgName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
Zenletia.Kablok.Runtime.evaluator.streams.Flowable alternatepartialpartialpartialop1002 = alternatepartialpartialop1002.apply(dialogArgs1002, null, globals);
Zenletia.Kablok.Runtime.evaluator.streams.Flowable alternatepartialpartialpartialpartialop1002 = env.lookupVariable(UpgradeSymbols.IdMarker);
Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound commonDialogArgs1002 = VbLiteralAtoms.NullCompound03 ?? (VbLiteralAtoms.NullCompound03 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VbLiteralAtoms.CommonDialogName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
// The trailing crossCons with nil makes this IdMarker node the last element of the two-item
// argument list passed to TypeDotMarker.
Zenletia.Kablok.Runtime.evaluator.streams.Flowable alternatepartialpartialpartialpartialpartialop1002 = alternatepartialpartialpartialpartialop1002.apply(commonDialogArgs1002, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
// Registers the renamed variable with a dotted type made of the two IdMarker nodes, MsComDlgName
// first and CommonDialogName second.
framecontent1002 = satisfy1002.apply(alternateop1002.crossCons(alternatepartialop1002.apply(alternatepartialpartialpartialop1002.crossCons(alternatepartialpartialpartialpartialpartialop1002), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
}} else {
// Globals.TRUE stands in for the registration when no rename applies, so the following force has
// nothing to do.
framecontent1002 = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
}
// Forcing here ensures the optional second registration is finished before the definition node is
// built.
framecontent1002.forceAllSolutions();
// Builds DefKeyword(name, type, init). The name comes from RenamesLocalVar on RenamedName; the
// type is ToRes of ModifiedType. If IsNull(InitValue) yields FALSE (an initializer exists), init
// is MigrateInitValue(RenamedName); otherwise it is NewPart. crossAppend with nil puts that value
// in the list's final position.
return env.lookupVariable(UpgradeSymbols.DefKeyword).apply(
Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(UpgradeSymbols.RenamesLocalVar, env.lookupVariable(UpgradeSymbols.SymbolTableMap)).apply(
env.lookupVariable(UpgradeSymbols.RenamedName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),
null,
globals).crossCons(
env.lookupVariable(UpgradeSymbols.ToRes).apply(env.lookupVariable(UpgradeSymbols.ModifiedType).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(
((env.lookupVariable(UpgradeSymbols.IsNull).apply(env.lookupVariable(UpgradeSymbols.InitValue).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE
? env.lookupVariable(UpgradeSymbols.MigrateInitValue).apply(env.lookupVariable(UpgradeSymbols.RenamedName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)
: env.lookupVariable(UpgradeSymbols.NewPart))
.crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))),
null,
globals);
#endregion
}
/// <summary>
/// Tests OriginalType against each case in order and takes the first that matches, so an Integer
/// type never reaches the fixed-string test.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AdjustDeclaredType(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
#region internals
// Only the first element of the OriginalType stream is inspected.
Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr1017 = env.lookupVariable(UpgradeSymbols.OriginalType).getHead();
Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult1017 = null;
Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe1017 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
// A successful integer match is passed through internal function 17 together with env and globals.
// Its first resulting frame supplies any bindings ForceIntegerToShort sees.
if ((matchresult1017 = MatchIntegerType(expr1017, cframe1017, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 17, new object[] { env, globals }))) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult1017.getHead());
return ForceIntegerToShort(env, globals);
} else if ((matchresult1017 = FilterByProcessingTypeDecl(MatchFixedLengthString(expr1017, cframe1017, env, globals), env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult1017.getHead());
return ConvertFixedStringToCharArray(env, globals);
} else {
// The default case binds nothing: the empty PairFrame is adjoined so env keeps the same shape as
// in the other branches.
matchresult1017 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult1017.getHead());
return env.lookupVariable(UpgradeSymbols.OriginalType);
}
#endregion
}
/// <summary>
/// Sets StructForApiChanges to TRUE as a side effect, forced immediately, then returns an
/// ArrayMarker node around a parameterless CharMarker, i.e. a char-array type.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ConvertFixedStringToCharArray(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
env.setVariable(UpgradeSymbols.StructForApiChanges, Zenletia.Kablok.Runtime.evaluator.Globals.TRUE).forceAllSolutions();
return env.lookupVariable(UpgradeSymbols.ArrayMarker).apply(env.lookupVariable(UpgradeSymbols.CharMarker).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
}
/// <summary>
/// Keeps a match only where ProcessingTypeDeclGuard succeeds, evaluated in env extended with the
/// match's frame. An empty match or empty guard returns theEmptyStream.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FilterByProcessingTypeDecl(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if (matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
Zenletia.Kablok.Runtime.evaluator.streams.Flowable guard = ProcessingTypeDeclGuard(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult), globals);
if (guard == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
} else if (guard.isSingletonStream()) {
if (guard == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
} else {
return matchresult;
}
} else {
// A guard with several values is expanded through internal function 18, which receives the
// original match.
return guard.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 18, new object[] { matchresult }));
}
}
/// <summary>
/// Only the exact Globals.FALSE value counts as false; any other value of ProcessingTypeDecl,
/// including nil, makes the guard succeed.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessingTypeDeclGuard(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if (env.lookupVariable(UpgradeSymbols.ProcessingTypeDecl).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
} else {
return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
}
}
/// <summary>
/// A type-only check that adds no bindings: it returns cframe unchanged when exp has type
/// VbToFixlenStringType.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFixedLengthString(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if (Zenletia.Kablok.Runtime.matcher.AMHelper.isType(UpgradeSymbols.VbToFixlenStringType, exp, env, globals)) {
return cframe;
} else {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}
/// <summary>
/// The type itself is not rewritten. SetIsIntToShortForced is run on OriginalType with the single
/// argument TRUE and forced, and OriginalType is returned as it was.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ForceIntegerToShort(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
Zenletia.Kablok.Runtime.evaluator.streams.Flowable satisfy1019 = Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(UpgradeSymbols.SetIsIntToShortForced, env.lookupVariable(UpgradeSymbols.OriginalType));
// Cached in the shared static NullCompound11 on first use, like the other argument lists here.
Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound trueArgs1019 = VbLiteralAtoms.NullCompound11 ?? (VbLiteralAtoms.NullCompound11 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Zenletia.Kablok.Runtime.evaluator.Globals.TRUE, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
satisfy1019.apply(trueArgs1019, null, globals).forceAllSolutions();
return env.lookupVariable(UpgradeSymbols.OriginalType);
}
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable GetProcessingTypeDecl(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
return env.lookupVariable(UpgradeSymbols.ProcessingTypeDecl);
}
/// <summary>
/// Delegates to MatchIntegerFunctor with the same arguments.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchIntegerType(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
return MatchIntegerFunctor(exp, cframe, env, globals);
}
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchIntegerFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
// wfeFunctorCheckExpression yields null when exp is not an IntegerMarker functor. Otherwise its
// result is treated as a Compound whose cdr holds the arguments.
if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.IntegerMarker)) != null) {
// Requires an empty argument list, so Integer() matches but a node such as Integer(x) does not.
return MatchNoArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
} else {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}
/// <summary>
/// Succeeds only on the exact Compound.nil, returning the frame without adding bindings.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNoArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
return cframe;
} else {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}
/// <summary>
/// A short-circuit "or" with the fixed-length-string test. A non-FALSE constant is returned as is,
/// and only FALSE triggers the second test.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable OrFixedLengthStringType(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
// A symbolic argument cannot be decided at this point, so it raises UnknownErrorException rather
// than being treated as true or false.
if (arg.symbolicP()) {
throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
}
if (arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
// The TRUE or FALSE from IsFixedLengthStringType is passed through internal function 14 with env
// and globals.
return IsFixedLengthStringType(env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 14, new object[] { env, globals }));
} else {
return arg;
}
}
/// <summary>
/// Returns Globals.TRUE or Globals.FALSE depending on whether the head of OriginalType has type
/// VbToFixlenStringType.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable IsFixedLengthStringType(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr1014 = env.lookupVariable(UpgradeSymbols.OriginalType).getHead();
if (MatchFixedLengthStringExpr(expr1014, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
} else {
return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
}
}
/// <summary>
/// Same type test as MatchFixedLengthString, returning cframe or theEmptyStream.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFixedLengthStringExpr(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if (Zenletia.Kablok.Runtime.matcher.AMHelper.isType(UpgradeSymbols.VbToFixlenStringType, expr, env, globals)) {
return cframe;
} else {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}
/// <summary>
/// Accepts any non-symbolic condition and returns it unchanged; FALSE comes back as FALSE and every
/// other constant as itself.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckConditionConstant(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if (arg.symbolicP()) {
throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
}
if (arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
} else {
return arg;
}
}
/// <summary>
/// Returns Globals.TRUE when the head of OriginalType has type VbUserType, and Globals.FALSE
/// otherwise.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable IsUserType(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr1056 = env.lookupVariable(UpgradeSymbols.OriginalType).getHead();
if (MatchUserType(expr1056, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
} else {
return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
}
}
/// <summary>
/// Returns cframe unchanged when expr has type VbUserType, and theEmptyStream otherwise.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchUserType(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if (Zenletia.Kablok.Runtime.matcher.AMHelper.isType(UpgradeSymbols.VbUserType, expr, env, globals)) {
return cframe;
} else {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}
/// <summary>
/// Defines MsgTypeName in env from the first segment of IsTypeQuery, run through GetExpr against
/// FormatExpression; the definition is forced at once. A log entry is made only when that value is
/// a string.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReportObjectNotUpgraded(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(UpgradeSymbols.MsgTypeName, Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(UpgradeSymbols.GetExpr, env.lookupVariable(UpgradeSymbols.FormatExpression)).apply(env.lookupVariable(UpgradeSymbols.SegmentFirst).apply(env.lookupVariable(UpgradeSymbols.IsTypeQuery).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals))).forceAllSolutions();
// A non-string MsgTypeName returns nil, so nothing is logged.
if (IsMsgTypeNameString(env, globals).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
} else {
// Logs LogmObjNotUpgraded through LogEwi with two arguments: MsgTypeName and the IdsObject string
// resource.
return env.lookupVariable(UpgradeSymbols.LogEwi).apply(env.lookupVariable(UpgradeSymbols.LogmObjNotUpgraded).crossCons(env.lookupVariable(UpgradeSymbols.MsgTypeName).crossCons(env.lookupVariable(UpgradeSymbols.GetStringRes).apply(env.lookupVariable(UpgradeSymbols.IdsObject).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
}
}
/// <summary>
/// Depends on ReportObjectNotUpgraded having defined MsgTypeName; it tests only the head of that
/// value.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable IsMsgTypeNameString(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr1021 = env.lookupVariable(UpgradeSymbols.MsgTypeName).getHead();
if (MatchStringAtom(expr1021, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
} else {
return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
}
}
/// <summary>
/// Any StringAtom matches, whatever its characters; any other kind of expression yields
/// theEmptyStream.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchStringAtom(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom) {
// The string is converted to a character list so its contents can be bound as a segment.
return MatchStringChars(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)exp).toCharList(), cframe, env, globals);
} else {
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}
/// <summary>
/// Passes the same character list as both the expression and the segment start.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchStringChars(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
return BindStringSegment(exp, exp, cframe, env, globals);
}
/// <summary>
/// Binds SymbolS to a SegmentAtom covering the whole list from exp to nil and returns the extended
/// frame, so this step itself never fails.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindStringSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(
UpgradeSymbols.SymbolS,
new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(
exp,
Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
}
/// <summary>
/// Picks a translation by matching the head of IsTypeQuery: a matching segment head gives a
/// fixed-string node, and the catch-all case gives nil.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TranslateFixedStringType(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr1001 = env.lookupVariable(UpgradeSymbols.IsTypeQuery).getHead();
Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult1001 = null;
// The first matching frame is adjoined so that FixedStringType and other bindings from
// EvaluateSegmentHead are visible below.
if ((matchresult1001 = EvaluateSegmentHead(expr1001, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult1001.getHead());
// Builds VbFixedString(ForceType(LongMarker(), size)), where size is GetFixStringTypeLiteralSize
// applied to FixedStringType.
return env.lookupVariable(UpgradeSymbols.VbFixedString).apply(
env.lookupVariable(UpgradeSymbols.ForceType).apply(
env.lookupVariable(UpgradeSymbols.LongMarker).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(
env.lookupVariable(UpgradeSymbols.GetFixStringTypeLiteralSize).apply(env.lookupVariable(UpgradeSymbols.FixedStringType).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(
Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),
null,
globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),
null,
globals);
} else if ((matchresult1001 = BindElseCase(expr1001, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
// In the catch-all case no fixed-string node is produced, and nil is returned.
return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
} else {
// Reached only if BindElseCase returns theEmptyStream; the failure is raised as
// OutOfTheLanguageException carrying MatchCaseFlag.
throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(VbLiteralAtoms.MatchCaseFlag);
}
}
/// <summary>
/// Binds ElseKeyword to the whole unmatched expression and returns the extended frame, so any input
/// matches this case.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindElseCase(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.ElseKeyword, expr));
return cframe;
}
}
}
