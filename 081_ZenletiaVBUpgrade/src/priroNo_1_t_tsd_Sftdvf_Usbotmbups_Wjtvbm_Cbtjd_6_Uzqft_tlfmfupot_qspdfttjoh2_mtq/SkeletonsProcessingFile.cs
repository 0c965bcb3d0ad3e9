 /*
  * Sets up an evaluation environment for skeleton processing by binding a fixed set of catalog
  * symbols to closure objects, and supplies the static atoms those closures can share.
  * SkeletonsProcessingFile.initialize first runs LoadPrelude, then makes one defineVariable call
  * per binding, in a fixed order. Each call's result is forced with forceAllSolutions before the
  * next one starts. LoadPrelude binds a few helper symbols and then applies the Segment value
  * already reachable from env. CachedConstants holds public static atoms that any part of the
  * program can read or reassign, so the state they hold is process-wide.
  */
 using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using LetFlowable = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_obujwf_nbqqjoht_mtq.LetFlowable;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_tlfmfupot_qspdfttjoh2_mtq {
    [System.Serializable()]
    public partial class CachedConstants {
        public CachedConstants() { }
        /// <summary>
        /// Each atom is created once, when the type is initialized, and every reader then shares
        /// that instance. Because the fields are public, static and not readonly, reassigning one
        /// changes it for every user in the process. Being static, they are also not part of any
        /// serialized CachedConstants object.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Two
             = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(2);
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OleHandle
             = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OLE_HANDLE");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CloseParen
             = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(")");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OpenParen
             = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("(");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EnumKeyword
             = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("enum");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom One
             = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(1);
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TildeSet
             = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("~Set");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SetKeyword
             = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SET");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TildeLet
             = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("~Let");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LetKeyword
             = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LET");
        /// <summary>
        /// The whole dotted name is stored as a single string atom; it is not split on the dots.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SecintName
             = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Project2.Class1.Secint");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ValueName
             = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Value");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetKeyword
             = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GET");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ColorConstants
             = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ColorConstants");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SystemColorConstants
             = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SystemColorConstants");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OleColor
             = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OLE_COLOR");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RenamedSuffix
             = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_Renamed");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MainName
             = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Main");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IUnknownName
             = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("IUnknown");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IDispatchName
             = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("IDispatch");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FormName
             = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Form");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MdiFormName
             = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MDIForm");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UserControlName
             = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UserControl");
        /// <summary>
        /// The trailing exclamation mark is part of the stored text, so a lookup built from this
        /// atom must include it.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MatchCaseName
             = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("match-case!");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DataEnvironmentName
             = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DataEnvironment");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Dot
             = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DataEnvironmentPrefix
             = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DataEnvironment_");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Zero
             = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(0);
        /// <summary>
        /// This is the value that LoadPrelude binds to DeffIdentation.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EmptyString
             = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("");
        /// <summary>
        /// These three start as null and nothing in this file assigns them, so a reader sees null
        /// until some other code sets them.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound1 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound2 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound3 = null;
	}
    /// <summary>
    /// Takes an Environment and a Globals and fills the environment with closures. The same env and
    /// globals objects are handed to every closure it creates.
    /// </summary>
    [System.Serializable()]
    public class SkeletonsProcessingFile : Zenletia.Kablok.Runtime.utils.FileBase {
        /// <summary>
        /// The result comes only from the order of side effects on env. The integer it returns does
        /// not depend on what those steps produce.
        /// </summary>
        public int initialize(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // LoadPrelude runs first, so DeffIdentation and EvalDepthFirst are already bound
            // before any closure below is created. Every following statement calls
            // env.defineVariable with a catalog symbol and a new closure, then forces the returned
            // Sexp. The closure classes are reused with different integers; for example,
            // LogicClosure 0 and 1 are created in LoadPrelude while LogicClosure 3 goes to
            // ProcessClass here. SkeletonEvalImplements gets four definitions in a row, from
            // SpecialFormClosure 1, 2 and 3 and then QueryClosure 0. UpdateVariantArg gets
            // QueryClosure 2 and 3. The outcome for those names depends on how defineVariable
            // treats a repeated name, so reordering these lines can change which closure a later
            // lookup finds. Nothing here catches exceptions, so a failure in any step leaves
            // initialize after the earlier definitions have already been made.
            LoadPrelude(env, globals).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(SymbolCatalog.ProcessClass, new LogicClosure(3, env, globals)))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(SymbolCatalog.SkeletonEvalClass, new SpecialFormClosure(0, env, globals)))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(SymbolCatalog.SkeletonEvalImplements, new SpecialFormClosure(1, env, globals)))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(SymbolCatalog.SkeletonEvalImplements, new SpecialFormClosure(2, env, globals)))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(SymbolCatalog.SkeletonEvalImplements, new SpecialFormClosure(3, env, globals)))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(SymbolCatalog.SkeletonEvalImplements, new QueryClosure(0, env, globals)))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(SymbolCatalog.ProcessSubDecl, new QueryClosure(1, env, globals)))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(SymbolCatalog.UpdateVariantArg, new QueryClosure(2, env, globals)))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(SymbolCatalog.UpdateVariantArg, new QueryClosure(3, env, globals)))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(SymbolCatalog.SkeletonEvalSubDecl, new LetFlowable(0, env, globals)))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(SymbolCatalog.SkeletonEvalCommonPropertyPart, new LetFlowable(2, env, globals)))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(SymbolCatalog.ProcessPropGet, new LetFlowable(3, env, globals)))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(SymbolCatalog.SkeletonEvalPropGet, new SpecialFormClosure2(0, env, globals)))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(SymbolCatalog.ProcessPropLet, new SpecialFormClosure2(1, env, globals)))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(SymbolCatalog.SkeletonEvalPropLet, new SpecialFormClosure2(2, env, globals)))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(SymbolCatalog.ProcessPropSet, new SpecialFormClosure2(3, env, globals)))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(SymbolCatalog.SkeletonEvalPropSet, new RuleClosure(0, env, globals)))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(SymbolCatalog.ProcessEnum, new RuleClosure(1, env, globals)))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(SymbolCatalog.SkeletonEvalEnumDecl, new RuleClosure(2, env, globals)))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(SymbolCatalog.ProcessTypeDecl, new RuleClosure(5, env, globals)))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(SymbolCatalog.SkeletonTypeDecl, new MatchClosure(0, env, globals)))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(SymbolCatalog.ProcessVbAlias, new MatchClosure(2, env, globals)))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(SymbolCatalog.SkeletonEvalVbAlias, new MatchClosure(3, env, globals)))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(SymbolCatalog.ProcessDim, new GoalClosure(0, env, globals)))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(SymbolCatalog.SkeletonEvalDim, new GoalClosure(1, env, globals)))).forceAllSolutions();
            // Reaching this line means every forced step above finished without throwing.
            return 1;
        }
        
        /// <summary>
        /// Returns the Flowable produced by applying Segment. Its caller, initialize, forces all
        /// solutions of that Flowable.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable LoadPrelude(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Forces the shared Compound.nil value 46 times. With the single forced nil between
            // the two definitions and the 6 after them, LoadPrelude forces nil 53 times in total.
            // Each iteration casts nil to Compound and then to Sexp before forcing it.
            for (int i = 0; i < 46; i++) {
                ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))).forceAllSolutions();
            }
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(SymbolCatalog.DeffIdentation, CachedConstants.EmptyString))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(SymbolCatalog.EvalDepthFirst, new LogicClosure(0, env, globals)))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(SymbolCatalog.EvalDepthFirst, new LogicClosure(1, env, globals)))).forceAllSolutions();
            // Six more forcings of nil run after EvalDepthFirst is bound and before Segment is
            // looked up.
            for (int i = 0; i < 6; i++) {
                ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))).forceAllSolutions();
            }
            // Segment is not bound anywhere in this file, so env must already resolve it when
            // initialize runs. Segment is applied with nil as its argument list, null as the
            // second argument, and the globals passed in. Its Flowable is returned unforced, so
            // its work happens only when initialize calls forceAllSolutions on the result.
            return env.lookupVariable(SymbolCatalog.Segment).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
        }
    }
}
