/*
 * Holds shared Kablok atoms for VB attribute names, keywords and data-source member names, plus a
 * startup routine that loads one module's definitions into an evaluator environment.
 * ClassModuleFile.initialize first runs RunPrologue, which defines an empty-string value and two
 * pattern closures, then looks up m74748 and applies it to an empty list. initialize then builds
 * several form objects and passes a series of closure and flowable objects to env.defineVariable
 * under symbols from SymbolTable2, several symbols receiving more than one value. Each step is
 * forced with forceAllSolutions before the next statement starts, so the environment is filled in
 * written order.
 */
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.VBUpgrade;
using Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_dmbtt_mtq;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_dmbtt_mtq
{
  /// <summary>
  /// Every member is static, so all access goes through the type and an instance made by the empty
  /// constructor holds no data; the Serializable attribute therefore has no instance fields to
  /// write.
  /// </summary>
  [System.Serializable()]
  public class VbAttributeAtoms
  {
    public VbAttributeAtoms()
    {
    }

    /// <summary>
    /// Static initializers create each atom once, when the type is first used, and every reader
    /// shares that same object; the fields are not readonly, so assigning one replaces it for all
    /// readers.
    /// </summary>
    public static StringAtom DotSeparator = new StringAtom(".");

    public static IntegerAtom ClassFlagsInteger = new IntegerAtom(1010);

    public static StringAtom ExposedAttribute = new StringAtom("VB_Exposed");

    public static StringAtom PredeclaredIdAttribute = new StringAtom("VB_PredeclaredId");

    public static StringAtom CreatableAttribute = new StringAtom("VB_Creatable");

    public static StringAtom GlobalNameSpaceAttribute = new StringAtom("VB_GlobalNameSpace");

    public static StringAtom LetKeyword = new StringAtom("let");

    /// <summary>
    /// Holds the same dot as DotSeparator, but as a CharacterAtom rather than a StringAtom, so the
    /// two are distinct atom types.
    /// </summary>
    public static CharacterAtom DotCharacter = new CharacterAtom('.');

    public static StringAtom ClassWord = new StringAtom("Class");

    /// <summary>
    /// Lower-case counterpart of ClassWord; both spellings are kept as separate atoms.
    /// </summary>
    public static StringAtom ClassKeyword = new StringAtom("class");

    public static StringAtom NewNamespacesPrefix = new StringAtom("NewNamespacesPrefix");

    public static StringAtom VbClassTag = new StringAtom("vb-class");

    public static StringAtom SystemNamespace = new StringAtom("System");

    public static StringAtom ClsExtension = new StringAtom(".cls");

    /// <summary>
    /// Each FullName atom in this group is the matching Member atom with its dotted owner path in
    /// front, e.g. msdatasrc.DataSource.removeDataSourceListener ends in removeDataSourceListener
    /// after the last dot.
    /// </summary>
    public static StringAtom RemoveDataSourceListenerFullName = new StringAtom("msdatasrc.DataSource.removeDataSourceListener");

    public static StringAtom RemoveDataSourceListenerMember = new StringAtom("removeDataSourceListener");

    public static StringAtom AddDataSourceListenerFullName = new StringAtom("msdatasrc.DataSource.addDataSourceListener");

    public static StringAtom DataSourceListenerPrefix = new StringAtom("pDSL");

    public static StringAtom DataSourceListenerTypeName = new StringAtom("msdatasrc.DataSourceListener");

    public static StringAtom AddDataSourceListenerMember = new StringAtom("addDataSourceListener");

    public static StringAtom GetDataMemberNameFullName = new StringAtom("msdatasrc.DataSource.getDataMemberName");

    public static StringAtom ListIndexName = new StringAtom("lIndex");

    public static StringAtom GetDataMemberNameMember = new StringAtom("getDataMemberName");

    public static StringAtom GetDataMemberCountFullName = new StringAtom("msdatasrc.DataSource.getDataMemberCount");

    public static StringAtom GetDataMemberCountMember = new StringAtom("getDataMemberCount");

    public static IntegerAtom OneInteger = new IntegerAtom(1);

    public static StringAtom MatchCaseFlag = new StringAtom("match-case!");

    /// <summary>
    /// PropLetPrefix and PropSetPrefix differ only in let versus set; LetKeyword holds the bare
    /// word let.
    /// </summary>
    public static StringAtom PropLetPrefix = new StringAtom("prop_let_");

    public static StringAtom PropSetPrefix = new StringAtom("prop_set_");

    /// <summary>
    /// ClassModuleFile.RunPrologue uses this atom as the value it defines for m74718.
    /// </summary>
    public static StringAtom EmptyString = new StringAtom("");

    /// <summary>
    /// Fifteen static Compound slots start as null; being static, any value stored in one is shared
    /// by every reader in the process.
    /// </summary>
    public static Compound CompoundCache01 = null;

    public static Compound CompoundCache02 = null;

    public static Compound CompoundCache03 = null;

    public static Compound CompoundCache04 = null;

    public static Compound CompoundCache05 = null;

    public static Compound CompoundCache06 = null;

    public static Compound CompoundCache07 = null;

    public static Compound CompoundCache08 = null;

    public static Compound CompoundCache09 = null;

    public static Compound CompoundCache10 = null;

    public static Compound CompoundCache11 = null;

    public static Compound CompoundCache12 = null;

    public static Compound CompoundCache13 = null;

    public static Compound CompoundCache14 = null;

    public static Compound CompoundCache15 = null;

  }
  

  [System.Serializable()]
  public class ClassModuleFile : Zenletia.Kablok.Runtime.utils.FileBase
  {
    /// <summary>
    /// Forces RunPrologue first and then the remaining steps in written order. The integer given to
    /// each closure constructor (0 to 3) separates instances of one class; ProcedureFlowable, for
    /// example, is created with 0, 1 and 3. Returns 1 once every step has been forced; an exception
    /// from any step propagates instead.
    /// </summary>
    public int initialize(Environment env, Globals globals)
    {
      RunPrologue(env,globals).forceAllSolutions();
      new ChoicePattern(env,globals).forceAllSolutions();
      new AlternativeForm(env,globals).forceAllSolutions();
      env.defineVariable(SymbolTable2.m74776, new PatternClosure(3,env,globals)).forceAllSolutions();
      env.defineVariable(SymbolTable2.m74940, new QueryClosure(0,env,globals)).forceAllSolutions();
      // z175135 is handed ListForm.Install's result and then two QueryClosure values; m75172 below
      // receives five values in a row. Reordering these runs changes the order in which the
      // environment is given them.
      ListForm.Install(SymbolTable2.z175135, env,globals).forceAllSolutions();
      env.defineVariable(SymbolTable2.z175135, new QueryClosure(1,env,globals)).forceAllSolutions();
      env.defineVariable(SymbolTable2.z175135, new QueryClosure(2,env,globals)).forceAllSolutions();
      env.defineVariable(SymbolTable2.m75172, new QueryClosure(3,env,globals)).forceAllSolutions();
      env.defineVariable(SymbolTable2.m75172, new PropertyFlowable(0,env,globals)).forceAllSolutions();
      env.defineVariable(SymbolTable2.m75172, new PropertyFlowable(1,env,globals)).forceAllSolutions();
      env.defineVariable(SymbolTable2.m75172, new PropertyFlowable(2,env,globals)).forceAllSolutions();
      env.defineVariable(SymbolTable2.m75172, new PropertyFlowable(3,env,globals)).forceAllSolutions();
      env.defineVariable(SymbolTable2.m75262, new ProcedureFlowable(0,env,globals)).forceAllSolutions();
      env.defineVariable(SymbolTable2.m75132, new ProcedureFlowable(1,env,globals)).forceAllSolutions();
      RuleConstructor.DefineRuleForm(SymbolTable2.m75092, env,globals).forceAllSolutions();
      new NilForm(env,globals).forceAllSolutions();
      // m75360 is given a ProcedureFlowable and then a CreatableFlowable.
      env.defineVariable(SymbolTable2.m75360, new ProcedureFlowable(3,env,globals)).forceAllSolutions();
      env.defineVariable(SymbolTable2.m75360, new CreatableFlowable(0,env,globals)).forceAllSolutions();
      return 1;
    }

    /// <summary>
    /// Defines m74718 as VbAttributeAtoms.EmptyString and m74720 with PatternClosure 0 and then 1,
    /// then looks up m74748 and applies it to Compound.nil with a null second argument and globals.
    /// The resulting Flowable is returned unforced; initialize forces it.
    /// </summary>
    public Flowable RunPrologue(Environment env, Globals globals)
    {
      Compound.nil.forceAllSolutions();
      Compound.nil.forceAllSolutions();
      Compound.nil.forceAllSolutions();
      Compound.nil.forceAllSolutions();
      Compound.nil.forceAllSolutions();
      Compound.nil.forceAllSolutions();
      Compound.nil.forceAllSolutions();
      Compound.nil.forceAllSolutions();
      Compound.nil.forceAllSolutions();
      Compound.nil.forceAllSolutions();
      Compound.nil.forceAllSolutions();
      Compound.nil.forceAllSolutions();
      Compound.nil.forceAllSolutions();
      Compound.nil.forceAllSolutions();
      Compound.nil.forceAllSolutions();
      Compound.nil.forceAllSolutions();
      Compound.nil.forceAllSolutions();
      Compound.nil.forceAllSolutions();
      Compound.nil.forceAllSolutions();
      Compound.nil.forceAllSolutions();
      Compound.nil.forceAllSolutions();
      Compound.nil.forceAllSolutions();
      Compound.nil.forceAllSolutions();
      Compound.nil.forceAllSolutions();
      Compound.nil.forceAllSolutions();
      Compound.nil.forceAllSolutions();
      Compound.nil.forceAllSolutions();
      Compound.nil.forceAllSolutions();
      Compound.nil.forceAllSolutions();
      Compound.nil.forceAllSolutions();
      Compound.nil.forceAllSolutions();
      Compound.nil.forceAllSolutions();
      Compound.nil.forceAllSolutions();
      Compound.nil.forceAllSolutions();
      Compound.nil.forceAllSolutions();
      Compound.nil.forceAllSolutions();
      Compound.nil.forceAllSolutions();
      Compound.nil.forceAllSolutions();
      Compound.nil.forceAllSolutions();
      Compound.nil.forceAllSolutions();
      Compound.nil.forceAllSolutions();
      Compound.nil.forceAllSolutions();
      Compound.nil.forceAllSolutions();
      Compound.nil.forceAllSolutions();
      Compound.nil.forceAllSolutions();
      Compound.nil.forceAllSolutions();
      // VbAttributeAtoms.EmptyString is the same shared atom object every reader of that field
      // sees.
      env.defineVariable(SymbolTable2.m74718, VbAttributeAtoms.EmptyString).forceAllSolutions();
      Compound.nil.forceAllSolutions();
      // m74720 is defined twice in a row, with PatternClosure 0 and then 1.
      env.defineVariable(SymbolTable2.m74720, new PatternClosure(0,env,globals)).forceAllSolutions();
      env.defineVariable(SymbolTable2.m74720, new PatternClosure(1,env,globals)).forceAllSolutions();
      Compound.nil.forceAllSolutions();
      Compound.nil.forceAllSolutions();
      Compound.nil.forceAllSolutions();
      Compound.nil.forceAllSolutions();
      Compound.nil.forceAllSolutions();
      Compound.nil.forceAllSolutions();
      // This file defines no value under m74748, so the env passed in must already hold one when
      // initialize runs.
      return env.lookupVariable(SymbolTable2.m74748).apply(Compound.nil, null, globals);
    }

  }
}
