/*
 * Sets up migration definitions in a Kablok environment and holds the symbols they are bound
 * under. initialize fixes the order of work. It first forces BuildMigrationFlow, which binds the
 * indentation flag to the default atom from Literals and then applies the segment routine that env
 * already holds. Only after that does it bind three AmbClosure instances to their symbols.
 * KernelSymbols supplies every symbol used here, each fetched from SymbolTable once when that
 * class is first touched, while env and globals carry all state between calls.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_xfc_dmbttft_fwfout_mtq
{

/// <summary>
/// Derives from FileBase and declares no fields, so nothing is kept between calls except what is
/// written into env and globals.
/// </summary>
[Serializable]
public class do_project_u57_0_vbu_lisp_defs_migration_defs : FileBase {

 /// <summary>
 /// Returns the segment flowable without forcing it, and initialize forces all of its solutions.
 /// Calling this method on its own therefore binds the flag at once but may leave the segment work
 /// pending.
 /// </summary>
 public  Flowable BuildMigrationFlow(Environment env, Globals globals)
 {
  // The definition is forced right away, so the flag is bound in env before segment is looked up
  // and applied below.
  env.defineVariable(KernelSymbols.DeffIdentationFlag, Literals.DefaultIdentationAtom).forceAllSolutions();
  // The same symbol is bound twice in a row; after both calls the lookup sees the closure with
  // index 1, assuming a later definition replaces an earlier one.
  // The segment routine is looked up at run time rather than bound here, so it must already be
  // defined in env before this method runs; it is applied to the empty list with no extra
  // argument.
  return env.lookupVariable(KernelSymbols.SegmentSymbol).apply(Compound.nil, null, globals);
 }

   /// <summary>
   /// Callers must supply an env that already defines segment. The return value carries no status.
   /// </summary>
   public int initialize(Environment env, Globals globals)
 {
  // The flow runs before the three closures below are defined. Any lookup of their symbols during
  // segment sees only bindings env held beforehand.
  BuildMigrationFlow(env, globals).forceAllSolutions();
  // The unsupported-declaration routine is built with index 0. Like the next two closures, it is
  // given the same env it is stored into, along with the caller's globals.
  env.defineVariable(KernelSymbols.WbcDeclarationCorrectionUnsupported, new AmbClosure(0, env, globals)).forceAllSolutions();
  // The default declaration routine uses index 2.
  env.defineVariable(KernelSymbols.WbcDeclarationDefaultCorrection, new AmbClosure(2, env, globals)).forceAllSolutions();
  // The default event call routine uses index 3. The integer passed to the constructor is the only
  // thing that tells these three closures apart.
  env.defineVariable(KernelSymbols.DefaultWbcEventCallSymbol, new AmbClosure(3, env, globals)).forceAllSolutions();
  // The unsupported and default routines for calls use indexes 0 and 2, matching the pattern used
  // for declarations.
  // Always returns 1; any failure inside the definitions surfaces as an exception rather than
  // through this value.
  return 1;
 }
}

}
//-------------------------------------------------------
// Globals
//-------------------------------------------------------

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_xfc_dmbttft_fwfout_mtq
{
    /// <summary>
    /// Each field calls SymbolTable.getSymbol once during static initialization. The fields are not
    /// readonly, so reassigning one changes the symbol seen by every user, including the bindings
    /// made in initialize.
    /// </summary>
    [Serializable]
    public class KernelSymbols {
        public static SymbolAtom WbcCallEventCorrection = SymbolTable.getSymbol("wbccalleventmigration-correction");
        public static SymbolAtom WinFormsEventNotSupportedLog = SymbolTable.getSymbol("logm-winforms-event-not-supported");
        public static SymbolAtom SetObjectNameSymbol = SymbolTable.getSymbol("rs-setobjectname");
        public static SymbolAtom DotSymbol = SymbolTable.getSymbol(":dot");
        public static SymbolAtom ItemSymbol = SymbolTable.getSymbol("item");
        public static SymbolAtom FuncallSymbol = SymbolTable.getSymbol(":funcall");
        public static SymbolAtom CallSymbol = SymbolTable.getSymbol(":call");
        public static SymbolAtom ParamsSymbol = SymbolTable.getSymbol("params");
        public static SymbolAtom IdSymbol = SymbolTable.getSymbol(":id");
        public static SymbolAtom ComNameSymbol = SymbolTable.getSymbol("com-name");
        public static SymbolAtom EvenNameSymbol = SymbolTable.getSymbol("even-name");
        public static SymbolAtom WbcCallEventCorrectionUnsupported = SymbolTable.getSymbol("wbccalleventmigration-correction-not-supported");
        public static SymbolAtom ExpSymbol = SymbolTable.getSymbol("exp");
        public static SymbolAtom CallCorrectionSymbol = SymbolTable.getSymbol("callcorrection");
        /// <summary>
        /// initialize binds this symbol to the closure with index 3. It is separate from
        /// DefaultWbcEventDeclaration, which this file does not bind.
        /// </summary>
        public static SymbolAtom DefaultWbcEventCallSymbol = SymbolTable.getSymbol("default-wbceventmigration-call");
        public static SymbolAtom StringAppendSymbol = SymbolTable.getSymbol("string-append");
        public static SymbolAtom PublicModifierSymbol = SymbolTable.getSymbol(":public-modifier");
        /// <summary>
        /// initialize binds this symbol to the closure with index 2.
        /// </summary>
        public static SymbolAtom WbcDeclarationDefaultCorrection = SymbolTable.getSymbol("wbcdeclarationeventmigration-defaultcorrection");
        public static SymbolAtom VbSubDeclSymbol = SymbolTable.getSymbol(":vb-sub-decl");
        public static SymbolAtom ModifiersSymbol = SymbolTable.getSymbol("modifiers");
        public static SymbolAtom TypeSymbol = SymbolTable.getSymbol("type");
        public static SymbolAtom ArgsSymbol = SymbolTable.getSymbol("args");
        public static SymbolAtom ImpsSymbol = SymbolTable.getSymbol("imps");
        public static SymbolAtom CodeSymbol = SymbolTable.getSymbol("code");
        public static SymbolAtom SubNameSymbol = SymbolTable.getSymbol("sub-name");
        public static SymbolAtom CompNameSymbol = SymbolTable.getSymbol("comp-name");
        public static SymbolAtom OriginalExpSymbol = SymbolTable.getSymbol("original-exp");
        public static SymbolAtom EventNameSymbol = SymbolTable.getSymbol("event-name");
        public static SymbolAtom StringSymbol = SymbolTable.getSymbol("string");
        public static SymbolAtom WcEventNotSupportedLog = SymbolTable.getSymbol("logm-wc-event-not-supported");
        public static SymbolAtom LogAndGetEwiSymbol = SymbolTable.getSymbol("log-&-get-ewi");
        public static SymbolAtom SeqSymbol = SymbolTable.getSymbol(":seq");
        /// <summary>
        /// initialize binds this symbol to the closure with index 0.
        /// </summary>
        public static SymbolAtom WbcDeclarationCorrectionUnsupported = SymbolTable.getSymbol("wbcdeclarationeventmigration-correction-not-supported");
        public static SymbolAtom SubDeclSymbol = SymbolTable.getSymbol("sub-decl");
        public static SymbolAtom CodeCorrectionSymbol = SymbolTable.getSymbol("codecorrection");
        public static SymbolAtom ElseSymbol = SymbolTable.getSymbol("else");
        public static SymbolAtom HasBeginRequestFlag = SymbolTable.getSymbol("*has-beginrequest?*");
        public static SymbolAtom HasEndRequestFlag = SymbolTable.getSymbol("*has-endrequest?*");
        public static SymbolAtom NewMethodNameSymbol = SymbolTable.getSymbol("newmethodname");
        public static SymbolAtom DefaultWbcEventDeclaration = SymbolTable.getSymbol("default-wbceventmigration-declaration");
        /// <summary>
        /// BuildMigrationFlow looks this symbol up in env but never defines it.
        /// </summary>
        public static SymbolAtom SegmentSymbol = SymbolTable.getSymbol("segment");
        public static SymbolAtom CallXOperatorSymbol = SymbolTable.getSymbol("callxoperator");
        public static SymbolAtom OriginalStructureSymbol = SymbolTable.getSymbol("original-structure");
        public static SymbolAtom FunctorSymbol = SymbolTable.getSymbol("functor");
        public static SymbolAtom RestSymbol = SymbolTable.getSymbol("rest");
        public static SymbolAtom MapSegmentSymbol = SymbolTable.getSymbol("map-segment");
        public static SymbolAtom NewRestSymbol = SymbolTable.getSymbol("new-rest");
        public static SymbolAtom XSymbol = SymbolTable.getSymbol("x");
        public static SymbolAtom EvalSymbol = SymbolTable.getSymbol("eval");
        public static SymbolAtom ResultSymbol = SymbolTable.getSymbol("result");
        public static SymbolAtom EvalDepthFirstSymbol = SymbolTable.getSymbol("eval-depth-first");
        /// <summary>
        /// BuildMigrationFlow sets this to Literals.DefaultIdentationAtom first, so segment runs
        /// with the flag already bound.
        /// </summary>
        public static SymbolAtom DeffIdentationFlag = SymbolTable.getSymbol("*deff-identation*");
    }
}
