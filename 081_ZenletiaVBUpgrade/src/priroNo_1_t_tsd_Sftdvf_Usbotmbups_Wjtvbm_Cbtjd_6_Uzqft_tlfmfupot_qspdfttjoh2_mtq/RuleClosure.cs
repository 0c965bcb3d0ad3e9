/*
 * Turns type, enum and property declarations into entries in symbol, renaming and property tables,
 * through one closure class whose closureid picks the rule. apply binds the argument list into a
 * Frame with a Bind* method, which yields the empty stream when the shape is wrong. It then runs
 * the matching Eval* method in the closure's environment adjoined with that frame. The Eval*
 * methods pass values through Environment variables, forcing each step with forceAllSolutions
 * before the next. Enum declarations create closures with ids 3 and 4 for IterN, and stream work
 * resumed by GenericInternalFunction or GenericPromise returns through call by label.
 */
using System;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_tlfmfupot_qspdfttjoh2_mtq
{
/// <summary>
/// The behavior of this closure object is fixed by closureid: ids 0 to 5 pick a rule in apply. The
/// labels handled by call are a separate numbering, used only for resumed stream work. The
/// environment it evaluates in comes from the ClosureAtom base, and getcopy rebuilds the closure
/// over another environment with the same id.
/// </summary>
[System.Serializable]
public class RuleClosure : ClosureAtom
{
	/// <summary>
	/// Binder for closure id 5. It succeeds only for a one-element argument list and binds TypeDecl
	/// to that element. For args (T) the frame holds TypeDecl = T. For () or (T U) the empty stream
	/// comes back, and apply takes its no-match path.
	/// </summary>
	public Flowable BindTypeDecl(Compound exp, Environment env, Globals globals)
	{
		// Each binder starts from the empty frame, so the frame it returns holds only the matched
		// arguments. Outer names are reached through the environment that apply adjoins the frame
		// to.
		Frame frame = PairFrame.nil;
		// The negated test reads as: exp is non-empty and its cdr is nil, that is, exactly one
		// element.
		if (!((exp == Compound.nil || exp.cdr != Compound.nil))) {
			frame = frame.addBinding(new Binding(SymbolCatalog.TypeDecl, ((Sexp)exp.car)));
			return frame;
		}
		else {
			// apply tests for this exact instance with !=, so a mismatch must return
			// KStream.theEmptyStream itself.
			return KStream.theEmptyStream;
		}
		
	}
	
	/// <summary>
	/// Evaluator for id 5. It pulls the rename flag, name and member list out of TypeDecl with the
	/// VbTypeInfoGet* functions, sets access to a segment holding one PublicMarker value, and hands
	/// the four values to SkeletonTypeDecl. Each defineVariable is forced before the next
	/// statement, because the following lookups read the variables just defined.
	/// </summary>
	public Flowable EvalTypeDecl(Environment env, Globals globals)
	{
		((Sexp)env.defineVariable(SymbolCatalog.IsRenames, env.lookupVariable(SymbolCatalog.VbTypeInfoGetRename).apply(env.lookupVariable(SymbolCatalog.TypeDecl).crossCons(Compound.nil), (Flowable)null, globals))).forceAllSolutions();
		((Sexp)env.defineVariable(SymbolCatalog.IsAccess, env.lookupVariable(SymbolCatalog.Segment).apply(env.lookupVariable(SymbolCatalog.PublicMarker).apply((Compound)Compound.nil, (Flowable)null, globals).crossCons(Compound.nil), (Flowable)null, globals))).forceAllSolutions();
		((Sexp)env.defineVariable(SymbolCatalog.TypeName, env.lookupVariable(SymbolCatalog.VbTypeInfoGetName).apply(env.lookupVariable(SymbolCatalog.TypeDecl).crossCons(Compound.nil), (Flowable)null, globals))).forceAllSolutions();
		((Sexp)env.defineVariable(SymbolCatalog.Elems, env.lookupVariable(SymbolCatalog.VbTypeInfoGetVars).apply(env.lookupVariable(SymbolCatalog.TypeDecl).crossCons(Compound.nil), (Flowable)null, globals))).forceAllSolutions();
		// Arguments go in the order renames, access, name, elems, which is the same order
		// BindEnumParts reads its four positions in.
		return env.lookupVariable(SymbolCatalog.SkeletonTypeDecl).apply(env.lookupVariable(SymbolCatalog.IsRenames).crossCons(env.lookupVariable(SymbolCatalog.IsAccess).crossCons(env.lookupVariable(SymbolCatalog.TypeName).crossCons(env.lookupVariable(SymbolCatalog.Elems).crossCons(Compound.nil)))), (Flowable)null, globals);
	}
	
	/// <summary>
	/// Binder for id 2. It requires exactly four elements and binds them by position to IsRenames,
	/// IsAccess, NameKeyword and Elems. For (r a n e) each symbol gets one value; a list of three
	/// or five yields the empty stream.
	/// </summary>
	public Flowable BindEnumParts(Compound exp, Environment env, Globals globals)
	{
		Frame frame = PairFrame.nil;
		if (exp.Length() == 4) {
			frame = frame.addBinding(new Binding(SymbolCatalog.IsRenames, ((Sexp)exp.car)));
			// Advancing exp by cdr after each binding keeps car on the next position; the length
			// check above guarantees that four cars exist.
			exp = exp.cdr;
			frame = frame.addBinding(new Binding(SymbolCatalog.IsAccess, ((Sexp)exp.car)));
			exp = exp.cdr;
			frame = frame.addBinding(new Binding(SymbolCatalog.NameKeyword, ((Sexp)exp.car)));
			exp = exp.cdr;
			frame = frame.addBinding(new Binding(SymbolCatalog.Elems, ((Sexp)exp.car)));
			return frame;
		}
		else {
			return KStream.theEmptyStream;
		}
		
	}
	
	/// <summary>
	/// Evaluator for id 2, registering one enum. The order of steps matters. Element info is
	/// collected into ElemsInfo before the type is added. CurrentModuleName is widened with the
	/// enum name only for the element pass and the ActiveX step. Both CurrentModuleName and
	/// DefiningAClass are put back at the end.
	/// </summary>
	public Flowable EvalEnumDecl(Environment env, Globals globals)
	{
		((Sexp)env.defineVariable(SymbolCatalog.OldDefiningAClass, env.lookupVariable(SymbolCatalog.DefiningAClass))).forceAllSolutions();
		// DefiningAClass is forced to FALSE for the whole body after its old value is saved in
		// OldDefiningAClass; the last statement restores it. The next statement adds a field map
		// entry keyed by module name, z195445 and enum name, but only when IsRenames is not equal
		// to the cached constant z195383.
		env.setVariable(SymbolCatalog.DefiningAClass, (Flowable)Globals.FALSE).forceAllSolutions();
		((env.lookupVariable(SymbolCatalog.IsEqual).apply(env.lookupVariable(SymbolCatalog.IsRenames).crossCons(((Sexp)CachedConstants.z195383).crossCons(Compound.nil)), (Flowable)null, globals).getHead() == Globals.FALSE) ? env.lookupVariable(SymbolCatalog.PpInfoPutMap).apply(env.lookupVariable(SymbolCatalog.StringAppend).apply(env.lookupVariable(SymbolCatalog.CurrentModuleName).crossCons(((Sexp)CachedConstants.z195445).crossCons(env.lookupVariable(SymbolCatalog.NameKeyword).crossCons(Compound.nil))), (Flowable)null, globals).crossCons(env.lookupVariable(SymbolCatalog.StandardFieldOptions).apply(env.lookupVariable(SymbolCatalog.IsRenames).crossCons(Compound.nil), (Flowable)null, globals).crossCons(env.lookupVariable(SymbolCatalog.PpInfoStandardFieldOptions).crossCons(env.lookupVariable(SymbolCatalog.IsRenames).crossCons(Compound.nil)))), (Flowable)null, globals) : Compound.nil).forceAllSolutions();
		((Sexp)env.defineVariable(SymbolCatalog.TheTypeEnum, env.lookupVariable(SymbolCatalog.TypeMarker).apply(env.lookupVariable(SymbolCatalog.NameKeyword).crossCons(Compound.nil), (Flowable)null, globals))).forceAllSolutions();
		((Sexp)env.defineVariable(SymbolCatalog.NumElems, env.lookupVariable(SymbolCatalog.CVarDefsInfoGetNumVars).apply(env.lookupVariable(SymbolCatalog.Elems).crossCons(Compound.nil), (Flowable)null, globals))).forceAllSolutions();
		((Sexp)env.defineVariable(SymbolCatalog.ElemsInfo, env.lookupVariable(SymbolCatalog.Segment).apply((Compound)Compound.nil, (Flowable)null, globals))).forceAllSolutions();
		// First pass: IterN gets NumElems and a new closure with id 3 built over this environment.
		// Each call therefore sees Elems, NumElems and NameKeyword from here and runs
		// EvalEnumElementInfo, which prepends to the ElemsInfo segment just defined as empty.
		env.lookupVariable(SymbolCatalog.IterN).apply(env.lookupVariable(SymbolCatalog.NumElems).crossCons(new RuleClosure(3, env, globals).crossCons(Compound.nil)), (Flowable)null, globals).forceAllSolutions();
		// The global type entry is built from the finished ElemsInfo, prefixed with the cached
		// constant z195819 inside TypeDefinitionArrow, so it must follow the first pass.
		MUtils.the_sexecuting(SymbolCatalog.AddGlobalType, env.lookupVariable(SymbolCatalog.SymbolTableMap)).apply(env.lookupVariable(SymbolCatalog.NameKeyword).crossCons(env.lookupVariable(SymbolCatalog.TypeDefinitionArrow).apply(((Sexp)CachedConstants.z195819).crossCons(env.lookupVariable(SymbolCatalog.ElemsInfo).crossAppend(Compound.nil)), (Flowable)null, globals).crossCons(env.lookupVariable(SymbolCatalog.IsAccess).crossCons(Compound.nil))), (Flowable)null, globals).forceAllSolutions();
		// notPrivate is the negation of HasPrivateAccess. The next statement turns it into
		// IsNewAccess: a PrivateMarker value when the access segment holds a bare PrivateMarker
		// form, and a PublicMarker value otherwise.
		Flowable notPrivate = (HasPrivateAccess(env, globals).getHead() != Globals.FALSE) ? (Flowable)Globals.FALSE : Globals.TRUE;
		((Sexp)env.defineVariable(SymbolCatalog.IsNewAccess, (notPrivate.getHead() == Globals.FALSE) ? env.lookupVariable(SymbolCatalog.PrivateMarker).apply((Compound)Compound.nil, (Flowable)null, globals) : env.lookupVariable(SymbolCatalog.PublicMarker).apply((Compound)Compound.nil, (Flowable)null, globals))).forceAllSolutions();
		// The enum name itself goes into the symbol table as a global variable with TheTypeEnum,
		// the original IsAccess, FALSE and IsNewAccess. Each element later gets an entry of the
		// same shape in EvalEnumElementBody. The old module name is saved in TempModuleName right
		// after.
		MUtils.the_sexecuting(SymbolCatalog.AddGlobalVar, env.lookupVariable(SymbolCatalog.SymbolTableMap)).apply(env.lookupVariable(SymbolCatalog.NameKeyword).crossCons(env.lookupVariable(SymbolCatalog.TheTypeEnum).crossCons(env.lookupVariable(SymbolCatalog.IsAccess).crossCons(((Sexp)Globals.FALSE).crossCons(env.lookupVariable(SymbolCatalog.IsNewAccess).crossCons(Compound.nil))))), (Flowable)null, globals).forceAllSolutions();
		((Sexp)env.defineVariable(SymbolCatalog.TempModuleName, env.lookupVariable(SymbolCatalog.CurrentModuleName))).forceAllSolutions();
		// CurrentModuleName becomes module, z195445, enum name, so names built from it during the
		// element pass and the ActiveX step carry the enum name. For module M and enum E, an
		// element V is later keyed as M, z195445, E, z195445, V. This matches the key
		// EvalEnumElementInfoBody builds by hand before this change.
		env.setVariable(SymbolCatalog.CurrentModuleName, env.lookupVariable(SymbolCatalog.StringAppend).apply(env.lookupVariable(SymbolCatalog.CurrentModuleName).crossCons(((Sexp)CachedConstants.z195445).crossCons(env.lookupVariable(SymbolCatalog.NameKeyword).crossCons(Compound.nil))), (Flowable)null, globals)).forceAllSolutions();
		// Second pass: closures with id 4 run EvalEnumElement for each index. After this pass,
		// ElemsInfo is reset to an empty segment when NumElems equals the cached constant z195421.
		env.lookupVariable(SymbolCatalog.IterN).apply(env.lookupVariable(SymbolCatalog.NumElems).crossCons(new RuleClosure(4, env, globals).crossCons(Compound.nil)), (Flowable)null, globals).forceAllSolutions();
		((env.lookupVariable(SymbolCatalog.EqualsSign).apply(env.lookupVariable(SymbolCatalog.NumElems).crossCons(((Sexp)CachedConstants.z195421).crossCons(Compound.nil)), (Flowable)null, globals).getHead() == Globals.FALSE) ? Globals.TRUE : env.setVariable(SymbolCatalog.ElemsInfo, env.lookupVariable(SymbolCatalog.Segment).apply((Compound)Compound.nil, (Flowable)null, globals))).forceAllSolutions();
		Flowable activeXCheck;
		// Only when ProcessingActiveX holds is activeXCheck built, as an OR on streams. It is true
		// if CurrentModuleName, still widened here, is not a complete name from ActiveX. Otherwise
		// it takes the result of IsTypeCompleteNameToActiveX, reached through labels 6 and 5 in
		// call.
		if (env.lookupVariable(SymbolCatalog.ProcessingActiveX).getHead() != Globals.FALSE) {
			Flowable notFromActiveX = (env.lookupVariable(SymbolCatalog.IsCompleteNameFromActiveX).apply(env.lookupVariable(SymbolCatalog.CurrentModuleName).crossCons(Compound.nil), (Flowable)null, globals).getHead() != Globals.FALSE) ? (Flowable)Globals.FALSE : Globals.TRUE;
			// The flatmap hands the negated value to CheckCompleteNameToActiveX as arg, while env
			// and globals travel in the state array.
			activeXCheck = notFromActiveX.flatmap(new GenericInternalFunction(this, 6, new object[]{env, globals}));
		}
		else {
			// Without ActiveX processing the check is FALSE, so the statement below skips
			// RegisterActiveXEnum.
			activeXCheck = Globals.FALSE;
		}
		
		((activeXCheck.getHead() == Globals.FALSE) ? Compound.nil : RegisterActiveXEnum(env, globals)).forceAllSolutions();
		// Restoring the module name after RegisterActiveXEnum matters, because that method keys
		// its tables by the widened name.
		env.setVariable(SymbolCatalog.CurrentModuleName, env.lookupVariable(SymbolCatalog.TempModuleName)).forceAllSolutions();
		// The result of this restoring setVariable is what the closure returns.
		return env.setVariable(SymbolCatalog.DefiningAClass, env.lookupVariable(SymbolCatalog.OldDefiningAClass));
	}
	
	/// <summary>
	/// Label 6 target, the second half of an OR. A non-FALSE arg is returned as is, and only FALSE
	/// triggers IsTypeCompleteNameToActiveX, whose result flows on through label 5. A symbolic arg
	/// raises UnknownErrorException.
	/// </summary>
	public Flowable CheckCompleteNameToActiveX(Sexp arg, Environment env, Globals globals)
	{
		if (arg.symbolicP()) {
			throw new UnknownErrorException("Condition not reducible to constant");
		}
		
		if (arg == Globals.FALSE) {
			return env.lookupVariable(SymbolCatalog.IsTypeCompleteNameToActiveX).apply(env.lookupVariable(SymbolCatalog.CurrentModuleName).crossCons(Compound.nil), (Flowable)null, globals).flatmap(new GenericInternalFunction(this, 5, new object[]{env, globals}));
		}
		else {
			return arg;
		}
		
	}
	
	/// <summary>
	/// Label 5 target, closing the chain: after the same symbolic check it gives back arg
	/// unchanged, whether FALSE or not.
	/// </summary>
	public Flowable PassCondition(Sexp arg, Environment env, Globals globals)
	{
		if (arg.symbolicP()) {
			throw new UnknownErrorException("Condition not reducible to constant");
		}
		
		if (arg == Globals.FALSE) {
			return Globals.FALSE;
		}
		else {
			return arg;
		}
		
	}
	
	/// <summary>
	/// Records the widened module name in ActiveXModulesTable, then fills EnumNameMap1 and
	/// EnumNameMap2, which both start as z195383. The statement after the two defines picks one
	/// writer. It uses UseRenamedEnumName when PpInfoExistsEnumName holds. Otherwise it uses
	/// UseActiveXEnumName when RenamedActiveXName differs from z195383, and UseProjectEnumName when
	/// it does not.
	/// </summary>
	public Flowable RegisterActiveXEnum(Environment env, Globals globals)
	{
		env.lookupVariable(SymbolCatalog.PutHash).apply(env.lookupVariable(SymbolCatalog.CurrentModuleName).crossCons(env.lookupVariable(SymbolCatalog.ActiveXModulesTable).crossCons(((Sexp)Globals.TRUE).crossCons(Compound.nil))), (Flowable)null, globals).forceAllSolutions();
		((Sexp)env.defineVariable(SymbolCatalog.EnumNameMap1, (Flowable)CachedConstants.z195383)).forceAllSolutions();
		((Sexp)env.defineVariable(SymbolCatalog.EnumNameMap2, (Flowable)CachedConstants.z195383)).forceAllSolutions();
		((env.lookupVariable(SymbolCatalog.PpInfoExistsEnumName).apply(env.lookupVariable(SymbolCatalog.CurrentModuleName).crossCons(Compound.nil), (Flowable)null, globals).getHead() == Globals.FALSE) ? ((env.lookupVariable(SymbolCatalog.IsEqual).apply(env.lookupVariable(SymbolCatalog.RenamedActiveXName).crossCons(((Sexp)CachedConstants.z195383).crossCons(Compound.nil)), (Flowable)null, globals).getHead() == Globals.FALSE) ? UseActiveXEnumName(env, globals) : UseProjectEnumName(env, globals)) : UseRenamedEnumName(env, globals)).forceAllSolutions();
		((Sexp)env.defineVariable(SymbolCatalog.CustomMapsNewName, env.lookupVariable(SymbolCatalog.CustomMappingsGetInfoForType).apply(env.lookupVariable(SymbolCatalog.CurrentModuleName).crossCons(Compound.nil), (Flowable)null, globals))).forceAllSolutions();
		// A non-null custom mapping is applied after that choice, so UseCustomEnumName overwrites
		// whatever the three-way pick wrote.
		Flowable hasCustomName = (env.lookupVariable(SymbolCatalog.IsNull).apply(env.lookupVariable(SymbolCatalog.CustomMapsNewName).crossCons(Compound.nil), (Flowable)null, globals).getHead() != Globals.FALSE) ? (Flowable)Globals.FALSE : Globals.TRUE;
		((hasCustomName.getHead() == Globals.FALSE) ? Globals.TRUE : UseCustomEnumName(env, globals)).forceAllSolutions();
		// notMapped negates IsMappedActiveX. Only an unmapped name gets a type map entry from
		// PpInfoPutTypeMap, built from StandardTypeOptions of EnumNameMap1, PpInfoConstructor and
		// EnumNameMap2. A mapped name returns TRUE without writing.
		Flowable notMapped = (env.lookupVariable(SymbolCatalog.IsMappedActiveX).apply(env.lookupVariable(SymbolCatalog.CurrentModuleName).crossCons(Compound.nil), (Flowable)null, globals).getHead() != Globals.FALSE) ? (Flowable)Globals.FALSE : Globals.TRUE;
		return (notMapped.getHead() == Globals.FALSE) ? Globals.TRUE : env.lookupVariable(SymbolCatalog.PpInfoPutTypeMap).apply(env.lookupVariable(SymbolCatalog.CurrentModuleName).crossCons(env.lookupVariable(SymbolCatalog.StandardTypeOptions).apply(env.lookupVariable(SymbolCatalog.EnumNameMap1).crossCons(Compound.nil), (Flowable)null, globals).crossCons(env.lookupVariable(SymbolCatalog.PpInfoConstructor).crossCons(env.lookupVariable(SymbolCatalog.EnumNameMap2).crossCons(Compound.nil)))), (Flowable)null, globals);
	}
	
	/// <summary>
	/// Both maps take the same custom name.
	/// </summary>
	public Flowable UseCustomEnumName(Environment env, Globals globals)
	{
		env.setVariable(SymbolCatalog.EnumNameMap1, env.lookupVariable(SymbolCatalog.CustomMapsNewName)).forceAllSolutions();
		return env.setVariable(SymbolCatalog.EnumNameMap2, env.lookupVariable(SymbolCatalog.CustomMapsNewName));
	}
	
	/// <summary>
	/// Replaces NameKeyword with the name GetRenamedName returns from RenamingTable. It then builds
	/// EnumNameMap1 as PpInfoGetTargetEnumClassName of the module, z195445 and the new name, and
	/// copies that to EnumNameMap2. Statement order is required, since the second statement reads
	/// the NameKeyword the first just set.
	/// </summary>
	public Flowable UseRenamedEnumName(Environment env, Globals globals)
	{
		env.setVariable(SymbolCatalog.NameKeyword, MUtils.the_sexecuting(SymbolCatalog.GetRenamedName, env.lookupVariable(SymbolCatalog.RenamingTable)).apply(env.lookupVariable(SymbolCatalog.CurrentModuleName).crossCons(env.lookupVariable(SymbolCatalog.NameKeyword).crossCons(MUtils.the_sexecuting(SymbolCatalog.EnumDecl, env.lookupVariable(SymbolCatalog.RenamingTable)).crossCons(Compound.nil))), (Flowable)null, globals)).forceAllSolutions();
		env.setVariable(SymbolCatalog.EnumNameMap1, env.lookupVariable(SymbolCatalog.StringAppend).apply(env.lookupVariable(SymbolCatalog.PpInfoGetTargetEnumClassName).apply(env.lookupVariable(SymbolCatalog.CurrentModuleName).crossCons(Compound.nil), (Flowable)null, globals).crossCons(((Sexp)CachedConstants.z195445).crossCons(env.lookupVariable(SymbolCatalog.NameKeyword).crossCons(Compound.nil))), (Flowable)null, globals)).forceAllSolutions();
		return env.setVariable(SymbolCatalog.EnumNameMap2, env.lookupVariable(SymbolCatalog.EnumNameMap1));
	}
	
	/// <summary>
	/// EnumNameMap1 is the module name alone, while EnumNameMap2 is ProjectName, z195445 and the
	/// module name, so here the two maps differ.
	/// </summary>
	public Flowable UseProjectEnumName(Environment env, Globals globals)
	{
		env.setVariable(SymbolCatalog.EnumNameMap1, env.lookupVariable(SymbolCatalog.CurrentModuleName)).forceAllSolutions();
		return env.setVariable(SymbolCatalog.EnumNameMap2, env.lookupVariable(SymbolCatalog.StringAppend).apply(env.lookupVariable(SymbolCatalog.ProjectName).crossCons(((Sexp)CachedConstants.z195445).crossCons(env.lookupVariable(SymbolCatalog.CurrentModuleName).crossCons(Compound.nil))), (Flowable)null, globals));
	}
	
	/// <summary>
	/// Both maps become RenamedActiveXName, z195445, NameKeyword; the string is built twice, once
	/// per map.
	/// </summary>
	public Flowable UseActiveXEnumName(Environment env, Globals globals)
	{
		env.setVariable(SymbolCatalog.EnumNameMap1, env.lookupVariable(SymbolCatalog.StringAppend).apply(env.lookupVariable(SymbolCatalog.RenamedActiveXName).crossCons(((Sexp)CachedConstants.z195445).crossCons(env.lookupVariable(SymbolCatalog.NameKeyword).crossCons(Compound.nil))), (Flowable)null, globals)).forceAllSolutions();
		return env.setVariable(SymbolCatalog.EnumNameMap2, env.lookupVariable(SymbolCatalog.StringAppend).apply(env.lookupVariable(SymbolCatalog.RenamedActiveXName).crossCons(((Sexp)CachedConstants.z195445).crossCons(env.lookupVariable(SymbolCatalog.NameKeyword).crossCons(Compound.nil))), (Flowable)null, globals));
	}
	
	/// <summary>
	/// Binder for id 4, the element pass: it accepts a one-element list only, bound to IndexSymbol.
	/// </summary>
	public Flowable BindElementIndex(Compound exp, Environment env, Globals globals)
	{
		Frame frame = PairFrame.nil;
		if (!((exp == Compound.nil || exp.cdr != Compound.nil))) {
			frame = frame.addBinding(new Binding(SymbolCatalog.IndexSymbol, ((Sexp)exp.car)));
			return frame;
		}
		else {
			return KStream.theEmptyStream;
		}
		
	}
	
	/// <summary>
	/// Entry for id 4; all of the work is done in EvalEnumElementBody.
	/// </summary>
	public Flowable EvalEnumElement(Environment env, Globals globals)
	{
		return EvalEnumElementBody(env, globals);
	}
	
	/// <summary>
	/// Registers one enum element. It reads the element at IndexSymbol directly from Elems, whereas
	/// the info pass computes a reversed position. Renaming for keyword conflicts and for spaces
	/// happens only when ProcessingActiveX is false. Both can run for the same element, and then
	/// the spaces rename is the second PpInfoPutMap call on the same key.
	/// </summary>
	public Flowable EvalEnumElementBody(Environment env, Globals globals)
	{
		((Sexp)env.defineVariable(SymbolCatalog.TheVar, env.lookupVariable(SymbolCatalog.CVarDefsInfoGetVar).apply(env.lookupVariable(SymbolCatalog.Elems).crossCons(env.lookupVariable(SymbolCatalog.IndexSymbol).crossCons(Compound.nil)), (Flowable)null, globals))).forceAllSolutions();
		((Sexp)env.defineVariable(SymbolCatalog.VarName, env.lookupVariable(SymbolCatalog.CVarInfoGetName).apply(env.lookupVariable(SymbolCatalog.TheVar).crossCons(Compound.nil), (Flowable)null, globals))).forceAllSolutions();
		Flowable renameConflict;
		// renameConflict is true only when VarName conflicts with a keyword in context and
		// ProcessingActiveX is false; otherwise it is FALSE.
		if (env.lookupVariable(SymbolCatalog.IsKeywordInConflictInContext).apply(env.lookupVariable(SymbolCatalog.VarName).crossCons(Compound.nil), (Flowable)null, globals).getHead() != Globals.FALSE) {
			renameConflict = (env.lookupVariable(SymbolCatalog.ProcessingActiveX).getHead() != Globals.FALSE) ? (Flowable)Globals.FALSE : Globals.TRUE;
		}
		else {
			renameConflict = Globals.FALSE;
		}
		
		((renameConflict.getHead() == Globals.FALSE) ? Compound.nil : RenameConflictingElement(env, globals)).forceAllSolutions();
		Flowable renameSpaces;
		// Same shape for names with spaces: it needs HasSpaces to be true and ActiveX processing
		// to be off.
		if (env.lookupVariable(SymbolCatalog.HasSpaces).apply(env.lookupVariable(SymbolCatalog.VarName).crossCons(Compound.nil), (Flowable)null, globals).getHead() != Globals.FALSE) {
			renameSpaces = (env.lookupVariable(SymbolCatalog.ProcessingActiveX).getHead() != Globals.FALSE) ? (Flowable)Globals.FALSE : Globals.TRUE;
		}
		else {
			renameSpaces = Globals.FALSE;
		}
		
		((renameSpaces.getHead() == Globals.FALSE) ? Compound.nil : RenameElementWithSpaces(env, globals)).forceAllSolutions();
		// The element is marked IsConstantValue in PropertiesTable under CurrentModuleName,
		// z195445, VarName, and CurrentModuleName already includes the enum name at this point.
		env.lookupVariable(SymbolCatalog.PutPropCharac).apply(env.lookupVariable(SymbolCatalog.PropertiesTable).crossCons(env.lookupVariable(SymbolCatalog.StringAppend).apply(env.lookupVariable(SymbolCatalog.CurrentModuleName).crossCons(((Sexp)CachedConstants.z195445).crossCons(env.lookupVariable(SymbolCatalog.VarName).crossCons(Compound.nil))), (Flowable)null, globals).crossCons(env.lookupVariable(SymbolCatalog.IsConstantValue).crossCons(Compound.nil))), (Flowable)null, globals).forceAllSolutions();
		// Registers the element as a global variable with the enum's TheTypeEnum, IsAccess and
		// IsNewAccess. These were defined by EvalEnumDecl in the environment this closure was
		// built over.
		return MUtils.the_sexecuting(SymbolCatalog.AddGlobalVar, env.lookupVariable(SymbolCatalog.SymbolTableMap)).apply(env.lookupVariable(SymbolCatalog.VarName).crossCons(env.lookupVariable(SymbolCatalog.TheTypeEnum).crossCons(env.lookupVariable(SymbolCatalog.IsAccess).crossCons(((Sexp)Globals.FALSE).crossCons(env.lookupVariable(SymbolCatalog.IsNewAccess).crossCons(Compound.nil))))), (Flowable)null, globals);
	}
	
	/// <summary>
	/// Rename for an element whose name has spaces. TmpRenames is the enum name, z195445 and
	/// VarName with RemoveSpaces applied. The field map entry is keyed by CurrentModuleName,
	/// z195445, VarName.
	/// </summary>
	public Flowable RenameElementWithSpaces(Environment env, Globals globals)
	{
		((Sexp)env.defineVariable(SymbolCatalog.TmpRenames, env.lookupVariable(SymbolCatalog.StringAppend).apply(env.lookupVariable(SymbolCatalog.NameKeyword).crossCons(((Sexp)CachedConstants.z195445).crossCons(env.lookupVariable(SymbolCatalog.RemoveSpaces).apply(env.lookupVariable(SymbolCatalog.VarName).crossCons(Compound.nil), (Flowable)null, globals).crossCons(Compound.nil))), (Flowable)null, globals))).forceAllSolutions();
		return env.lookupVariable(SymbolCatalog.PpInfoPutMap).apply(env.lookupVariable(SymbolCatalog.StringAppend).apply(env.lookupVariable(SymbolCatalog.CurrentModuleName).crossCons(((Sexp)CachedConstants.z195445).crossCons(env.lookupVariable(SymbolCatalog.VarName).crossCons(Compound.nil))), (Flowable)null, globals).crossCons(env.lookupVariable(SymbolCatalog.StandardFieldOptionsForEnum).apply(env.lookupVariable(SymbolCatalog.TmpRenames).crossCons(Compound.nil), (Flowable)null, globals).crossCons(env.lookupVariable(SymbolCatalog.PpInfoStandardFieldOptionsForEnum).crossCons(env.lookupVariable(SymbolCatalog.TmpRenames).crossCons(Compound.nil)))), (Flowable)null, globals);
	}
	
	/// <summary>
	/// Same as RenameElementWithSpaces, except that the new part comes from RsGetRenamedIdentifier
	/// instead of RemoveSpaces.
	/// </summary>
	public Flowable RenameConflictingElement(Environment env, Globals globals)
	{
		((Sexp)env.defineVariable(SymbolCatalog.TmpRenames, env.lookupVariable(SymbolCatalog.StringAppend).apply(env.lookupVariable(SymbolCatalog.NameKeyword).crossCons(((Sexp)CachedConstants.z195445).crossCons(env.lookupVariable(SymbolCatalog.RsGetRenamedIdentifier).apply(env.lookupVariable(SymbolCatalog.VarName).crossCons(Compound.nil), (Flowable)null, globals).crossCons(Compound.nil))), (Flowable)null, globals))).forceAllSolutions();
		return env.lookupVariable(SymbolCatalog.PpInfoPutMap).apply(env.lookupVariable(SymbolCatalog.StringAppend).apply(env.lookupVariable(SymbolCatalog.CurrentModuleName).crossCons(((Sexp)CachedConstants.z195445).crossCons(env.lookupVariable(SymbolCatalog.VarName).crossCons(Compound.nil))), (Flowable)null, globals).crossCons(env.lookupVariable(SymbolCatalog.StandardFieldOptionsForEnum).apply(env.lookupVariable(SymbolCatalog.TmpRenames).crossCons(Compound.nil), (Flowable)null, globals).crossCons(env.lookupVariable(SymbolCatalog.PpInfoStandardFieldOptionsForEnum).crossCons(env.lookupVariable(SymbolCatalog.TmpRenames).crossCons(Compound.nil)))), (Flowable)null, globals);
	}
	
	/// <summary>
	/// True when the head of IsAccess matches the pattern: a segment containing, at any position, a
	/// PrivateMarker form with no arguments. Only the emptiness of the match stream is checked; the
	/// bindings are discarded.
	/// </summary>
	public Flowable HasPrivateAccess(Environment env, Globals globals)
	{
		Sexp access = env.lookupVariable(SymbolCatalog.IsAccess).getHead();
		Frame frame = PairFrame.nil;
		if (!((MatchAccessSegment(access, frame, env, globals) == KStream.theEmptyStream))) {
			return Globals.TRUE;
		}
		else {
			return Globals.FALSE;
		}
		
	}
	
	/// <summary>
	/// Non-segment values never match, so an access value that is not a SegmentAtom counts as not
	/// private.
	/// </summary>
	public Flowable MatchAccessSegment(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
		if ((exp is SegmentAtom)) {
			return MatchAccessSegmentStart(((SegmentAtom)exp).segmentValue(), cframe, env, globals);
		}
		else {
			return KStream.theEmptyStream;
		}
		
	}
	
	public Flowable MatchAccessSegmentStart(Compound exp, Frame cframe, Environment env, Globals globals)
	{
		return MatchAccessSegmentFrom(exp, exp, cframe, env, globals);
	}
	
	/// <summary>
	/// Scans the segment from left to right. Segment1 is bound to a SegmentAtom running from iseg
	/// to the current position, and setEnd moves its end as exp advances. At the first position
	/// where MatchAccessElement succeeds, those frames are interleaved with a lazy promise (label
	/// 4) that resumes the scan one element later. For (A, PrivateMarker(), B), the first hit binds
	/// Segment1 to (A) and Segment2 to (B).
	/// </summary>
	public Flowable MatchAccessSegmentFrom(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
	{
		// mframe keeps the frame without Segment1, so the resumed scan adds its own fresh binding.
		Frame mframe = cframe;
		Flowable matches = null;
		SegmentAtom segvar = new SegmentAtom(iseg, exp);
		cframe = cframe.addBinding(new Binding(SymbolCatalog.Segment1, ((Sexp)segvar)));
		while (!((exp == Compound.nil))) {
			if (!((matches = MatchAccessElement(exp, cframe, env, globals)) == KStream.theEmptyStream)) {
				// Returning here stops the loop, so segvar keeps the end it had at the hit; the
				// promise builds a new SegmentAtom when it runs.
				return matches.interleave(new GenericPromise(this, 4, new object[]{exp, iseg, mframe, env, globals}));
			}
			
			exp = exp.cdr;
			segvar.setEnd(exp);
		}
		
		// After the list is exhausted, exp is nil, and MatchAccessElement answers nil with the
		// empty stream.
		return MatchAccessElement(exp, cframe, env, globals);
	}
	
	/// <summary>
	/// Tries the head element against MatchPrivateMarker. Each frame it yields goes through label 3
	/// to MatchAccessRest with the rest of the list.
	/// </summary>
	public Flowable MatchAccessElement(Compound exp, Frame cframe, Environment env, Globals globals)
	{
		if (!((exp == Compound.nil))) {
			return MatchPrivateMarker(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 3, new object[]{exp.cdr, env, globals}));
		}
		else {
			return KStream.theEmptyStream;
		}
		
	}
	
	public Flowable MatchAccessRest(Compound exp, Frame cframe, Environment env, Globals globals)
	{
		return BindAccessRest(exp, exp, cframe, env, globals);
	}
	
	/// <summary>
	/// Segment2 covers everything from exp to the end of the list, so the rest always matches.
	/// </summary>
	public Flowable BindAccessRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
	{
		return cframe.addBinding(new Binding(SymbolCatalog.Segment2, ((Sexp)new SegmentAtom(exp, (Compound)Compound.nil))));
	}
	
	/// <summary>
	/// When wfeFunctorCheckExpression returns non-null for PrivateMarker, the cdr of the returned
	/// value must be nil. A PrivateMarker form carrying an argument therefore does not match.
	/// </summary>
	public Flowable MatchPrivateMarker(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolCatalog.PrivateMarker)) != null) {
			return MatchEmptyTail(((Compound)exp).cdr, cframe, env, globals);
		}
		else {
			return KStream.theEmptyStream;
		}
		
	}
	
	/// <summary>
	/// Succeeds with the incoming frame unchanged, and only for nil.
	/// </summary>
	public Flowable MatchEmptyTail(Compound exp, Frame cframe, Environment env, Globals globals)
	{
		if (exp == Compound.nil) {
			return cframe;
		}
		else {
			return KStream.theEmptyStream;
		}
		
	}
	
	/// <summary>
	/// Binder for id 3, the info pass: it binds a one-element list to IndexSymbol, by the same rule
	/// as BindElementIndex.
	/// </summary>
	public Flowable BindElementIndexForInfo(Compound exp, Environment env, Globals globals)
	{
		Frame frame = PairFrame.nil;
		if (!((exp == Compound.nil || exp.cdr != Compound.nil))) {
			frame = frame.addBinding(new Binding(SymbolCatalog.IndexSymbol, ((Sexp)exp.car)));
			return frame;
		}
		else {
			return KStream.theEmptyStream;
		}
		
	}
	
	public Flowable EvalEnumElementInfo(Environment env, Globals globals)
	{
		return EvalEnumElementInfoBody(env, globals);
	}
	
	/// <summary>
	/// Builds the ElemsInfo entry for one element. The position read from Elems is NumElems minus
	/// IndexSymbol minus the cached constant m95806, so a rising index walks Elems from the back.
	/// </summary>
	public Flowable EvalEnumElementInfoBody(Environment env, Globals globals)
	{
		((Sexp)env.defineVariable(SymbolCatalog.TheVar, env.lookupVariable(SymbolCatalog.CVarDefsInfoGetVar).apply(env.lookupVariable(SymbolCatalog.Elems).crossCons(env.lookupVariable(SymbolCatalog.MinusSign).apply(env.lookupVariable(SymbolCatalog.NumElems).crossCons(env.lookupVariable(SymbolCatalog.IndexSymbol).crossCons(((Sexp)CachedConstants.m95806).crossCons(Compound.nil))), (Flowable)null, globals).crossCons(Compound.nil)), (Flowable)null, globals))).forceAllSolutions();
		((Sexp)env.defineVariable(SymbolCatalog.VarName, env.lookupVariable(SymbolCatalog.CVarInfoGetName).apply(env.lookupVariable(SymbolCatalog.TheVar).crossCons(Compound.nil), (Flowable)null, globals))).forceAllSolutions();
		// AddCsName records VarName in RenamingTable under CurrentModuleName, z195445,
		// NameKeyword, z195445, VarName. The enum name is added by hand here because
		// CurrentModuleName is not yet widened during this pass.
		MUtils.the_sexecuting(SymbolCatalog.AddCsName, env.lookupVariable(SymbolCatalog.RenamingTable)).apply(env.lookupVariable(SymbolCatalog.StringAppend).apply(env.lookupVariable(SymbolCatalog.CurrentModuleName).crossCons(((Sexp)CachedConstants.z195445).crossCons(env.lookupVariable(SymbolCatalog.NameKeyword).crossCons(((Sexp)CachedConstants.z195445).crossCons(env.lookupVariable(SymbolCatalog.VarName).crossCons(Compound.nil))))), (Flowable)null, globals).crossCons(env.lookupVariable(SymbolCatalog.VarName).crossCons(Compound.nil)), (Flowable)null, globals).forceAllSolutions();
		// Prepends a pair of VarName with a pair made of two parts: CElemDescKType of the element
		// type, and the element's value text read with ReadFromString and evaluated with Eval in
		// env.optimize(). Because each call prepends, the entry built last ends up first in
		// ElemsInfo.
		return env.setVariable(SymbolCatalog.ElemsInfo, env.lookupVariable(SymbolCatalog.ConsSegment).apply(env.lookupVariable(SymbolCatalog.EPair).apply(env.lookupVariable(SymbolCatalog.VarName).crossCons(env.lookupVariable(SymbolCatalog.EPair).apply(env.lookupVariable(SymbolCatalog.CElemDescKType).apply(env.lookupVariable(SymbolCatalog.CVarInfoGetVarType).apply(env.lookupVariable(SymbolCatalog.TheVar).crossCons(Compound.nil), (Flowable)null, globals).crossCons(Compound.nil), (Flowable)null, globals).crossCons(env.lookupVariable(SymbolCatalog.Eval).apply(env.lookupVariable(SymbolCatalog.ReadFromString).apply(env.lookupVariable(SymbolCatalog.CVarInfoGetValue).apply(env.lookupVariable(SymbolCatalog.TheVar).crossCons(Compound.nil), (Flowable)null, globals).crossCons(Compound.nil), (Flowable)null, globals).crossCons(((Sexp)env.optimize()).crossCons(Compound.nil)), (Flowable)null, globals).crossCons(Compound.nil)), (Flowable)null, globals).crossCons(Compound.nil)), (Flowable)null, globals).crossCons(env.lookupVariable(SymbolCatalog.ElemsInfo).crossCons(Compound.nil)), (Flowable)null, globals));
	}
	
	/// <summary>
	/// Binder for id 1: it binds a one-element list to EnumKeyword.
	/// </summary>
	public Flowable BindEnumKeyword(Compound exp, Environment env, Globals globals)
	{
		Frame frame = PairFrame.nil;
		if (!((exp == Compound.nil || exp.cdr != Compound.nil))) {
			frame = frame.addBinding(new Binding(SymbolCatalog.EnumKeyword, ((Sexp)exp.car)));
			return frame;
		}
		else {
			return KStream.theEmptyStream;
		}
		
	}
	
	/// <summary>
	/// Evaluator for id 1. It does the same extraction as EvalTypeDecl, but reads EnumKeyword and
	/// stores the name as NameKeyword. Access again starts as a segment with one PublicMarker
	/// value, and the four values go to SkeletonEvalEnumDecl in BindEnumParts order.
	/// </summary>
	public Flowable EvalEnumKeyword(Environment env, Globals globals)
	{
		((Sexp)env.defineVariable(SymbolCatalog.IsRenames, env.lookupVariable(SymbolCatalog.VbTypeInfoGetRename).apply(env.lookupVariable(SymbolCatalog.EnumKeyword).crossCons(Compound.nil), (Flowable)null, globals))).forceAllSolutions();
		((Sexp)env.defineVariable(SymbolCatalog.IsAccess, env.lookupVariable(SymbolCatalog.Segment).apply(env.lookupVariable(SymbolCatalog.PublicMarker).apply((Compound)Compound.nil, (Flowable)null, globals).crossCons(Compound.nil), (Flowable)null, globals))).forceAllSolutions();
		((Sexp)env.defineVariable(SymbolCatalog.NameKeyword, env.lookupVariable(SymbolCatalog.VbTypeInfoGetName).apply(env.lookupVariable(SymbolCatalog.EnumKeyword).crossCons(Compound.nil), (Flowable)null, globals))).forceAllSolutions();
		((Sexp)env.defineVariable(SymbolCatalog.Elems, env.lookupVariable(SymbolCatalog.VbTypeInfoGetVars).apply(env.lookupVariable(SymbolCatalog.EnumKeyword).crossCons(Compound.nil), (Flowable)null, globals))).forceAllSolutions();
		return env.lookupVariable(SymbolCatalog.SkeletonEvalEnumDecl).apply(env.lookupVariable(SymbolCatalog.IsRenames).crossCons(env.lookupVariable(SymbolCatalog.IsAccess).crossCons(env.lookupVariable(SymbolCatalog.NameKeyword).crossCons(env.lookupVariable(SymbolCatalog.Elems).crossCons(Compound.nil)))), (Flowable)null, globals);
	}
	
	/// <summary>
	/// Binder for id 0. It requires exactly seven elements, bound in order to IsRenames, IsDefault,
	/// Modifiers, TypeKeyword, NameKeyword, Params and LastParam; any other length gives the empty
	/// stream.
	/// </summary>
	public Flowable BindPropertyParts(Compound exp, Environment env, Globals globals)
	{
		Frame frame = PairFrame.nil;
		if (exp.Length() == 7) {
			frame = frame.addBinding(new Binding(SymbolCatalog.IsRenames, ((Sexp)exp.car)));
			exp = exp.cdr;
			frame = frame.addBinding(new Binding(SymbolCatalog.IsDefault, ((Sexp)exp.car)));
			exp = exp.cdr;
			frame = frame.addBinding(new Binding(SymbolCatalog.Modifiers, ((Sexp)exp.car)));
			exp = exp.cdr;
			frame = frame.addBinding(new Binding(SymbolCatalog.TypeKeyword, ((Sexp)exp.car)));
			exp = exp.cdr;
			frame = frame.addBinding(new Binding(SymbolCatalog.NameKeyword, ((Sexp)exp.car)));
			exp = exp.cdr;
			frame = frame.addBinding(new Binding(SymbolCatalog.Params, ((Sexp)exp.car)));
			exp = exp.cdr;
			frame = frame.addBinding(new Binding(SymbolCatalog.LastParam, ((Sexp)exp.car)));
			return frame;
		}
		else {
			return KStream.theEmptyStream;
		}
		
	}
	
	/// <summary>
	/// Evaluator for id 0, recording one property. It defines NewType through
	/// VerifyWebClassException and CompleteName as module, z195445, name, then marks property
	/// traits in PropertiesTable under CompleteName. Next it decides whether the single parameter
	/// is by reference and runs SkeletonEvalCommonPropertyPart. Finally it registers the property
	/// as globals when ModuleTmpTable gives null for the name.
	/// </summary>
	public Flowable EvalProperty(Environment env, Globals globals)
	{
		((Sexp)env.defineVariable(SymbolCatalog.NewType, env.lookupVariable(SymbolCatalog.VerifyWebClassException).apply(env.lookupVariable(SymbolCatalog.CurrentModuleName).crossCons(env.lookupVariable(SymbolCatalog.NameKeyword).crossCons(MUtils.the_sexecuting(SymbolCatalog.TypeKeyword, env.lookupVariable(SymbolCatalog.LastParam)).crossCons(Compound.nil))), (Flowable)null, globals))).forceAllSolutions();
		((Sexp)env.defineVariable(SymbolCatalog.CompleteName, env.lookupVariable(SymbolCatalog.StringAppend).apply(env.lookupVariable(SymbolCatalog.CurrentModuleName).crossCons(((Sexp)CachedConstants.z195445).crossCons(env.lookupVariable(SymbolCatalog.NameKeyword).crossCons(Compound.nil))), (Flowable)null, globals))).forceAllSolutions();
		// hasLetOrValue is a three-way OR over PropertiesTable entries for CompleteName:
		// IsPropWithLet, then IsVariable through label 2, then IsConstantValue through label 1,
		// with label 0 ending the chain. Each later test runs only when the one before gave FALSE.
		Flowable hasLetOrValue = env.lookupVariable(SymbolCatalog.HashMultiElemIncludes).apply(env.lookupVariable(SymbolCatalog.IsPropWithLet).crossCons(env.lookupVariable(SymbolCatalog.CompleteName).crossCons(env.lookupVariable(SymbolCatalog.PropertiesTable).crossCons(Compound.nil))), (Flowable)null, globals).flatmap(new GenericInternalFunction(this, 2, new object[]{env, globals}));
		// IsPropWithoutLet is recorded only when none of the three holds.
		Flowable withoutLet = (hasLetOrValue.getHead() != Globals.FALSE) ? (Flowable)Globals.FALSE : Globals.TRUE;
		((withoutLet.getHead() == Globals.FALSE) ? Compound.nil : env.lookupVariable(SymbolCatalog.PutPropCharac).apply(env.lookupVariable(SymbolCatalog.PropertiesTable).crossCons(env.lookupVariable(SymbolCatalog.CompleteName).crossCons(env.lookupVariable(SymbolCatalog.IsPropWithoutLet).crossCons(Compound.nil))), (Flowable)null, globals)).forceAllSolutions();
		// IsPropWithSet is recorded unconditionally. The next statement adds IsPropDefault only
		// when IsDefault is not FALSE.
		env.lookupVariable(SymbolCatalog.PutPropCharac).apply(env.lookupVariable(SymbolCatalog.PropertiesTable).crossCons(env.lookupVariable(SymbolCatalog.CompleteName).crossCons(env.lookupVariable(SymbolCatalog.IsPropWithSet).crossCons(Compound.nil))), (Flowable)null, globals).forceAllSolutions();
		((env.lookupVariable(SymbolCatalog.IsDefault).getHead() == Globals.FALSE) ? Compound.nil : env.lookupVariable(SymbolCatalog.PutPropCharac).apply(env.lookupVariable(SymbolCatalog.PropertiesTable).crossCons(env.lookupVariable(SymbolCatalog.CompleteName).crossCons(env.lookupVariable(SymbolCatalog.IsPropDefault).crossCons(Compound.nil))), (Flowable)null, globals)).forceAllSolutions();
		Flowable byRef;
		// ParamByRef is true only when three things hold: LastParam is an ArgMarker form, Params
		// is an empty segment, and the value the_sexecuting gives for IsByVal on LastParam is an
		// empty segment. With one ArgMarker parameter and an empty IsByVal part the result is
		// true; with anything in Params it is FALSE.
		if (HasArgMarker(env, globals).getHead() != Globals.FALSE) {
			byRef = (env.lookupVariable(SymbolCatalog.IsEmptySegment).apply(env.lookupVariable(SymbolCatalog.Params).crossCons(Compound.nil), (Flowable)null, globals).getHead() == Globals.FALSE) ? (Flowable)Globals.FALSE : env.lookupVariable(SymbolCatalog.IsEmptySegment).apply(MUtils.the_sexecuting(SymbolCatalog.IsByVal, env.lookupVariable(SymbolCatalog.LastParam)).crossCons(Compound.nil), (Flowable)null, globals);
		}
		else {
			byRef = Globals.FALSE;
		}
		
		((Sexp)env.defineVariable(SymbolCatalog.ParamByRef, byRef)).forceAllSolutions();
		Flowable markValueByRef;
		// For a by-reference parameter, IsPropValueByRef is recorded unless IsFromUserLibrary
		// holds.
		if (env.lookupVariable(SymbolCatalog.ParamByRef).getHead() != Globals.FALSE) {
			Compound userLibraryArgs;
			// The one-element argument list for IsFromUserLibrary is built on first use and kept
			// in CachedConstants.z195749, so later calls reuse the same list object.
			if (CachedConstants.z195749 != null) {
				userLibraryArgs = CachedConstants.z195749;
			}
			else {
				userLibraryArgs = new Compound((Sexp)CachedConstants.m95748, (Compound)Compound.nil);
				CachedConstants.z195749 = userLibraryArgs;
			}
			
			markValueByRef = (env.lookupVariable(SymbolCatalog.IsFromUserLibrary).apply(userLibraryArgs, (Flowable)null, globals).getHead() != Globals.FALSE) ? (Flowable)Globals.FALSE : Globals.TRUE;
		}
		else {
			markValueByRef = Globals.FALSE;
		}
		
		((markValueByRef.getHead() == Globals.FALSE) ? Globals.TRUE : env.lookupVariable(SymbolCatalog.PutPropCharac).apply(env.lookupVariable(SymbolCatalog.PropertiesTable).crossCons(env.lookupVariable(SymbolCatalog.CompleteName).crossCons(env.lookupVariable(SymbolCatalog.IsPropValueByRef).crossCons(Compound.nil))), (Flowable)null, globals)).forceAllSolutions();
		// hasParams negates IsEmptySegment of Params. AddActiveXPropertyRenaming receives
		// ParamByRef, hasParams and the name, in that order.
		Flowable hasParams = (env.lookupVariable(SymbolCatalog.IsEmptySegment).apply(env.lookupVariable(SymbolCatalog.Params).crossCons(Compound.nil), (Flowable)null, globals).getHead() != Globals.FALSE) ? (Flowable)Globals.FALSE : Globals.TRUE;
		env.lookupVariable(SymbolCatalog.AddActiveXPropertyRenaming).apply(env.lookupVariable(SymbolCatalog.ParamByRef).crossCons(hasParams.crossCons(env.lookupVariable(SymbolCatalog.NameKeyword).crossCons(Compound.nil))), (Flowable)null, globals).forceAllSolutions();
		// Takes nine positional arguments: IsRenames, NameKeyword, NewType, CompleteName,
		// Modifiers, IsDefault, the cached constant z195775, Params and LastParam.
		env.lookupVariable(SymbolCatalog.SkeletonEvalCommonPropertyPart).apply(env.lookupVariable(SymbolCatalog.IsRenames).crossCons(env.lookupVariable(SymbolCatalog.NameKeyword).crossCons(env.lookupVariable(SymbolCatalog.NewType).crossCons(env.lookupVariable(SymbolCatalog.CompleteName).crossCons(env.lookupVariable(SymbolCatalog.Modifiers).crossCons(env.lookupVariable(SymbolCatalog.IsDefault).crossCons(((Sexp)CachedConstants.z195775).crossCons(env.lookupVariable(SymbolCatalog.Params).crossCons(env.lookupVariable(SymbolCatalog.LastParam).crossCons(Compound.nil))))))))), (Flowable)null, globals).forceAllSolutions();
		// GetKeyword looks the name up in ModuleTmpTable with FALSE as its second argument. Only a
		// null result leads to RegisterPropertyVariable; any other result gives TRUE.
		return (env.lookupVariable(SymbolCatalog.IsNull).apply(MUtils.the_sexecuting(SymbolCatalog.GetKeyword, env.lookupVariable(SymbolCatalog.ModuleTmpTable)).apply(env.lookupVariable(SymbolCatalog.NameKeyword).crossCons(((Sexp)Globals.FALSE).crossCons(Compound.nil)), (Flowable)null, globals).crossCons(Compound.nil), (Flowable)null, globals).getHead() == Globals.FALSE) ? Globals.TRUE : RegisterPropertyVariable(env, globals);
	}
	
	/// <summary>
	/// When processing ActiveX, variant types in the parameters are swapped first, so the global
	/// entries written next see the swapped Params and LastParam.
	/// </summary>
	public Flowable RegisterPropertyVariable(Environment env, Globals globals)
	{
		((env.lookupVariable(SymbolCatalog.ProcessingActiveX).getHead() == Globals.FALSE) ? Compound.nil : ApplyVariantActiveX(env, globals)).forceAllSolutions();
		return AddPropertyGlobals(env, globals);
	}
	
	/// <summary>
	/// Writes two global entries. The first is keyed by NameKeyword joined with z195779, and its
	/// function type lists Params plus LastParam. The second is keyed by the bare name and lists
	/// Params only. Both use the TypeKeyword taken from LastParam, Modifiers, TRUE and a
	/// PublicMarker value.
	/// </summary>
	public Flowable AddPropertyGlobals(Environment env, Globals globals)
	{
		MUtils.the_sexecuting(SymbolCatalog.AddGlobalVar, env.lookupVariable(SymbolCatalog.SymbolTableMap)).apply(env.lookupVariable(SymbolCatalog.StringAppend).apply(env.lookupVariable(SymbolCatalog.NameKeyword).crossCons(((Sexp)CachedConstants.z195779).crossCons(Compound.nil)), (Flowable)null, globals).crossCons(env.lookupVariable(SymbolCatalog.FunTypeMarker).apply(MUtils.the_sexecuting(SymbolCatalog.TypeKeyword, env.lookupVariable(SymbolCatalog.LastParam)).crossCons(env.lookupVariable(SymbolCatalog.Segment).apply(env.lookupVariable(SymbolCatalog.Params).crossAppend(env.lookupVariable(SymbolCatalog.LastParam).crossCons(Compound.nil)), (Flowable)null, globals).crossCons(Compound.nil)), (Flowable)null, globals).crossCons(env.lookupVariable(SymbolCatalog.Modifiers).crossCons(((Sexp)Globals.TRUE).crossCons(env.lookupVariable(SymbolCatalog.PublicMarker).apply((Compound)Compound.nil, (Flowable)null, globals).crossCons(Compound.nil))))), (Flowable)null, globals).forceAllSolutions();
		return MUtils.the_sexecuting(SymbolCatalog.AddGlobalVar, env.lookupVariable(SymbolCatalog.SymbolTableMap)).apply(env.lookupVariable(SymbolCatalog.NameKeyword).crossCons(env.lookupVariable(SymbolCatalog.FunTypeMarker).apply(MUtils.the_sexecuting(SymbolCatalog.TypeKeyword, env.lookupVariable(SymbolCatalog.LastParam)).crossCons(env.lookupVariable(SymbolCatalog.Segment).apply(env.lookupVariable(SymbolCatalog.Params).crossAppend(Compound.nil), (Flowable)null, globals).crossCons(Compound.nil)), (Flowable)null, globals).crossCons(env.lookupVariable(SymbolCatalog.Modifiers).crossCons(((Sexp)Globals.TRUE).crossCons(env.lookupVariable(SymbolCatalog.PublicMarker).apply((Compound)Compound.nil, (Flowable)null, globals).crossCons(Compound.nil))))), (Flowable)null, globals);
	}
	
	/// <summary>
	/// Defines VariantActiveX from VariantMarker and marks it with SetInActiveXLib applied to
	/// (TRUE). It then uses ChangeElement to replace the VariantMarker value with VariantActiveX,
	/// in Params and in LastParam.
	/// </summary>
	public Flowable ApplyVariantActiveX(Environment env, Globals globals)
	{
		((Sexp)env.defineVariable(SymbolCatalog.VariantActiveX, env.lookupVariable(SymbolCatalog.VariantMarker).apply((Compound)Compound.nil, (Flowable)null, globals))).forceAllSolutions();
		Flowable setInLib = MUtils.the_sexecuting(SymbolCatalog.SetInActiveXLib, env.lookupVariable(SymbolCatalog.VariantActiveX));
		Compound trueArgs;
		// The (TRUE) argument list is created once and cached in CachedConstants.z195593.
		if (CachedConstants.z195593 != null) {
			trueArgs = CachedConstants.z195593;
		}
		else {
			trueArgs = new Compound((Sexp)Globals.TRUE, (Compound)Compound.nil);
			CachedConstants.z195593 = trueArgs;
		}
		
		setInLib.apply(trueArgs, (Flowable)null, globals).forceAllSolutions();
		env.setVariable(SymbolCatalog.Params, env.lookupVariable(SymbolCatalog.ChangeElement).apply(env.lookupVariable(SymbolCatalog.Params).crossCons(env.lookupVariable(SymbolCatalog.VariantMarker).apply((Compound)Compound.nil, (Flowable)null, globals).crossCons(env.lookupVariable(SymbolCatalog.VariantActiveX).crossCons(Compound.nil))), (Flowable)null, globals)).forceAllSolutions();
		return env.setVariable(SymbolCatalog.LastParam, env.lookupVariable(SymbolCatalog.ChangeElement).apply(env.lookupVariable(SymbolCatalog.LastParam).crossCons(env.lookupVariable(SymbolCatalog.VariantMarker).apply((Compound)Compound.nil, (Flowable)null, globals).crossCons(env.lookupVariable(SymbolCatalog.VariantActiveX).crossCons(Compound.nil))), (Flowable)null, globals));
	}
	
	/// <summary>
	/// True when the head of LastParam is an ArgMarker form. Any arguments after the marker are
	/// accepted, since MatchArgRest binds them all to SlotS.
	/// </summary>
	public Flowable HasArgMarker(Environment env, Globals globals)
	{
		Sexp lastParam = env.lookupVariable(SymbolCatalog.LastParam).getHead();
		Frame frame = PairFrame.nil;
		if (!((MatchArgMarker(lastParam, frame, env, globals) == KStream.theEmptyStream))) {
			return Globals.TRUE;
		}
		else {
			return Globals.FALSE;
		}
		
	}
	
	public Flowable MatchArgMarker(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolCatalog.ArgMarker)) != null) {
			return MatchArgRest(((Compound)exp).cdr, cframe, env, globals);
		}
		else {
			return KStream.theEmptyStream;
		}
		
	}
	
	public Flowable MatchArgRest(Compound exp, Frame cframe, Environment env, Globals globals)
	{
		return BindArgRest(exp, exp, cframe, env, globals);
	}
	
	public Flowable BindArgRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
	{
		// SlotS spans from exp to the end of the list, so it also matches when nothing follows the
		// marker.
		return cframe.addBinding(new Binding(SymbolCatalog.SlotS, ((Sexp)new SegmentAtom(exp, (Compound)Compound.nil))));
	}
	
	/// <summary>
	/// Label 2 target. It keeps a non-FALSE arg; otherwise it tests IsVariable for CompleteName and
	/// passes that result on to label 1.
	/// </summary>
	public Flowable OrIsVariable(Sexp arg, Environment env, Globals globals)
	{
		if (arg.symbolicP()) {
			throw new UnknownErrorException("Condition not reducible to constant");
		}
		
		if (arg == Globals.FALSE) {
			return env.lookupVariable(SymbolCatalog.HashMultiElemIncludes).apply(env.lookupVariable(SymbolCatalog.IsVariable).crossCons(env.lookupVariable(SymbolCatalog.CompleteName).crossCons(env.lookupVariable(SymbolCatalog.PropertiesTable).crossCons(Compound.nil))), (Flowable)null, globals).flatmap(new GenericInternalFunction(this, 1, new object[]{env, globals}));
		}
		else {
			return arg;
		}
		
	}
	
	/// <summary>
	/// Label 1 target. It keeps a non-FALSE arg; otherwise it tests IsConstantValue and passes the
	/// result on to label 0.
	/// </summary>
	public Flowable OrIsConstantValue(Sexp arg, Environment env, Globals globals)
	{
		if (arg.symbolicP()) {
			throw new UnknownErrorException("Condition not reducible to constant");
		}
		
		if (arg == Globals.FALSE) {
			return env.lookupVariable(SymbolCatalog.HashMultiElemIncludes).apply(env.lookupVariable(SymbolCatalog.IsConstantValue).crossCons(env.lookupVariable(SymbolCatalog.CompleteName).crossCons(env.lookupVariable(SymbolCatalog.PropertiesTable).crossCons(Compound.nil))), (Flowable)null, globals).flatmap(new GenericInternalFunction(this, 0, new object[]{env, globals}));
		}
		else {
			return arg;
		}
		
	}
	
	/// <summary>
	/// Label 0 target: it rejects a symbolic arg and returns arg unchanged.
	/// </summary>
	public Flowable EndPropertyCondition(Sexp arg, Environment env, Globals globals)
	{
		if (arg.symbolicP()) {
			throw new UnknownErrorException("Condition not reducible to constant");
		}
		
		if (arg == Globals.FALSE) {
			return Globals.FALSE;
		}
		else {
			return arg;
		}
		
	}
	
	/// <summary>
	/// Resumes stream work by label. state holds the values packed when the GenericInternalFunction
	/// or GenericPromise was built, in the order each case unpacks them. These labels are unrelated
	/// to closureid, and a label outside 0 to 6 returns null.
	/// </summary>
	public override Flowable call(int label, object[] state, Sexp arg)
	{
		Flowable result = null;
		switch (label)
		{
		case 6:
				result = CheckCompleteNameToActiveX(arg, (Environment)state[0], (Globals)state[1]);
				break;
			
		case 5:
				result = PassCondition(arg, (Environment)state[0], (Globals)state[1]);
				break;
			
		case 4:
				// Promise from MatchAccessSegmentFrom: state holds exp, iseg, the original frame,
				// env and globals. Passing exp.cdr resumes the scan just past the earlier hit.
				result = MatchAccessSegmentFrom(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
				break;
			
		case 3:
				// From MatchAccessElement: arg is a frame yielded by MatchPrivateMarker, cast back
				// to Frame, and state[0] is the list after the matched element.
				result = MatchAccessRest((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
				break;
			
		case 2:
				result = OrIsVariable(arg, (Environment)state[0], (Globals)state[1]);
				break;
			
		case 1:
				result = OrIsConstantValue(arg, (Environment)state[0], (Globals)state[1]);
				break;
			
		case 0:
				result = EndPropertyCondition(arg, (Environment)state[0], (Globals)state[1]);
				break;
			
		}
		return result;
	}

	/// <summary>
	/// Selects the rule apply runs: 0 property, 1 enum keyword, 2 enum parts, 3 element info, 4
	/// element registration, 5 type declaration.
	/// </summary>
	public int closureid = 0;
	/// <summary>
	/// env goes to the ClosureAtom base and is the environment that apply adjoins frames to.
	/// </summary>
	public RuleClosure(int cid, Environment env, Globals globals) : base(env)
	{
		closureid = cid;
		
	}
	
	/// <summary>
	/// Binds args with the binder for closureid. If it matched, apply runs the evaluator in env
	/// adjoined with the bound frame, and the evaluator's stream is the result. The binder's frame
	/// is read through getHead and cast back to Frame.
	/// </summary>
	public override Flowable apply(Compound args, Flowable exp, Globals globals)
	{
		Flowable newexp = null;
		Flowable env2 = null;
		switch (closureid)
		{
		case 4:
			env2 = BindElementIndex(args, env, globals);
			if ((env2 != KStream.theEmptyStream))
			{
				newexp = EvalEnumElement(env.adjoin((Frame)(object)env2.getHead()), globals);
			}
			
			break;
			
		case 3:
			env2 = BindElementIndexForInfo(args, env, globals);
			if ((env2 != KStream.theEmptyStream))
			{
				newexp = EvalEnumElementInfo(env.adjoin((Frame)(object)env2.getHead()), globals);
			}
			
			break;
			
		case 5:
			env2 = BindTypeDecl(args, env, globals);
			if ((env2 != KStream.theEmptyStream))
			{
				newexp = EvalTypeDecl(env.adjoin((Frame)(object)env2.getHead()), globals);
			}
			
			break;
			
		case 2:
			env2 = BindEnumParts(args, env, globals);
			if ((env2 != KStream.theEmptyStream))
			{
				newexp = EvalEnumDecl(env.adjoin((Frame)(object)env2.getHead()), globals);
			}
			
			break;
			
		case 1:
			env2 = BindEnumKeyword(args, env, globals);
			if ((env2 != KStream.theEmptyStream))
			{
				newexp = EvalEnumKeyword(env.adjoin((Frame)(object)env2.getHead()), globals);
			}
			
			break;
			
		case 0:
			env2 = BindPropertyParts(args, env, globals);
			if ((env2 != KStream.theEmptyStream))
			{
				newexp = EvalProperty(env.adjoin((Frame)(object)env2.getHead()), globals);
			}
			
			break;
			
		}
		
		// No match. The empty stream is returned when exp is CallXOperator, and a SymbolAtom exp
		// is returned as is. Anything else, null included, raises OutOfTheLanguageException. With
		// a closureid outside 0 to 5, env2 stays null, this branch is skipped and null is
		// returned.
		if (((env2 == KStream.theEmptyStream)))
		{
			if (((exp == SymbolCatalog.CallXOperator)))
			{
				newexp = KStream.theEmptyStream;
			}
			else
			{
				if ((exp is SymbolAtom))
				{
					newexp = exp;
				}
				else
				{
					throw new OutOfTheLanguageException(exp);
				}
				
			}
			
		}
		
		return newexp;
	}
	
	public override ClosureAtom getcopy(Environment env)
	{
		// The copy keeps closureid and runs over the given environment.
		return new RuleClosure(closureid, env, null);
	}
	
}
}
