/*
 * Binds a set of symbols to closures in a Kablok evaluator environment. SymbolAtoms and
 * StringConstants hold shared static atoms: symbols for the names being bound, and string and
 * integer atoms naming Visual Basic and System.Diagnostics members. ExtensionLoader.initialize
 * first runs DefineCore, which binds *deff-identation* and eval-depth-first and then applies
 * whatever is bound to segment. Only after that does it bind the :vb+... and other arrow symbols
 * to relation, query and rule closures chosen by small integers. Each Flowable returned by a
 * definition is forced before the next call is made.
 */
using System;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_wcgvo_hfofsbm_mtq {
 [Serializable]
 public partial class SymbolAtoms {
  /// <summary>
  /// Every member is static, so an instance carries no state.
  /// </summary>
  public SymbolAtoms() {
  }
  /// <summary>
  /// Each field is set from SymbolTable.getSymbol by the static initializer, which runs the first
  /// time the class is used, so these atoms exist before initialize binds anything to them.
  /// </summary>
  public static SymbolAtom SpcArrow = SymbolTable.getSymbol(":spc->");
  public static SymbolAtom TabArrow = SymbolTable.getSymbol(":tab->");
  public static SymbolAtom Params = SymbolTable.getSymbol("params");
  public static SymbolAtom VbAssertArrow = SymbolTable.getSymbol(":vb+assert->");
  public static SymbolAtom EmptySegmentP = SymbolTable.getSymbol("empty-segment?");
  public static SymbolAtom VbDebugPrintLineArrow = SymbolTable.getSymbol(":vb+debug+printline->");
  public static SymbolAtom S1 = SymbolTable.getSymbol("s1");
  public static SymbolAtom S2 = SymbolTable.getSymbol("s2");
  public static SymbolAtom Comma = SymbolTable.getSymbol(":comma");
  public static SymbolAtom Spc = SymbolTable.getSymbol(":spc");
  public static SymbolAtom Tab = SymbolTable.getSymbol(":tab");
  public static SymbolAtom S = SymbolTable.getSymbol("s");
  public static SymbolAtom CutUnsecureNamespace = SymbolTable.getSymbol("cut-unsecure-namespace");
  public static SymbolAtom Items = SymbolTable.getSymbol("items");
  public static SymbolAtom ProcessPrintExps = SymbolTable.getSymbol("process-print-exps");
  public static SymbolAtom GetParams = SymbolTable.getSymbol("get-params");
  public static SymbolAtom VbDebugPrintArrow = SymbolTable.getSymbol(":vb+debug+print->");
  public static SymbolAtom Default = SymbolTable.getSymbol("default");
  public static SymbolAtom Key = SymbolTable.getSymbol("key");
  public static SymbolAtom Section = SymbolTable.getSymbol("section");
  public static SymbolAtom AppName = SymbolTable.getSymbol("appname");
  public static SymbolAtom VbGetSettingArrow = SymbolTable.getSymbol(":vb+getsetting->");
  public static SymbolAtom Form = SymbolTable.getSymbol("form");
  public static SymbolAtom ParamTag = SymbolTable.getSymbol("%param");
  public static SymbolAtom CallTag = SymbolTable.getSymbol("%call");
  public static SymbolAtom VbLoadArrow = SymbolTable.getSymbol(":vb+load->");
  public static SymbolAtom VbLBoundArrow = SymbolTable.getSymbol(":vb+lbound->");
  /// <summary>
  /// Unlike the other arrow symbols, this name has no leading colon, so it is a different symbol
  /// from any ":res-&gt;".
  /// </summary>
  public static SymbolAtom ResArrow = SymbolTable.getSymbol("res->");
  public static SymbolAtom VbUBoundArrow = SymbolTable.getSymbol(":vb+ubound->");
  public static SymbolAtom IdTag = SymbolTable.getSymbol("%id");
  public static SymbolAtom DotTag = SymbolTable.getSymbol("%dot");
  public static SymbolAtom Dimension = SymbolTable.getSymbol("dimension");
  public static SymbolAtom Minus = SymbolTable.getSymbol("-");
  public static SymbolAtom ArrayName = SymbolTable.getSymbol("array");
  public static SymbolAtom ValInArrayTag = SymbolTable.getSymbol("%valinarray");
  public static SymbolAtom VbUBound2Arrow = SymbolTable.getSymbol(":vb+ubound2->");
  public static SymbolAtom Segment = SymbolTable.getSymbol("segment");
  public static SymbolAtom CallXOperator = SymbolTable.getSymbol("callxoperator");
  public static SymbolAtom OriginalStructure = SymbolTable.getSymbol("original-structure");
  public static SymbolAtom Functor = SymbolTable.getSymbol("functor");
  public static SymbolAtom Rest = SymbolTable.getSymbol("rest");
  public static SymbolAtom MapSegment = SymbolTable.getSymbol("map-segment");
  public static SymbolAtom NewRest = SymbolTable.getSymbol("new-rest");
  public static SymbolAtom X = SymbolTable.getSymbol("x");
  public static SymbolAtom Eval = SymbolTable.getSymbol("eval");
  public static SymbolAtom Result = SymbolTable.getSymbol("result");
  public static SymbolAtom EvalDepthFirst = SymbolTable.getSymbol("eval-depth-first");
  /// <summary>
  /// DefineCore binds this exact spelling; changing the string would make it bind a different
  /// variable.
  /// </summary>
  public static SymbolAtom DeffIdentation = SymbolTable.getSymbol("*deff-identation*");
 }
 [Serializable]
 public partial class StringConstants {
  /// <summary>
  /// Like SymbolAtoms, this class has only static members.
  /// </summary>
  public StringConstants() {
  }
  /// <summary>
  /// Fully qualified .NET member names are held as string atoms.
  /// </summary>
  public static StringAtom SpcFunctionName = new StringAtom("Microsoft.VisualBasic.FileSystem.SPC");
  public static StringAtom TabFunctionName = new StringAtom("Microsoft.VisualBasic.FileSystem.TAB");
  public static StringAtom DebugAssertName = new StringAtom("System.Diagnostics.Debug.Assert");
  public static StringAtom DebugWriteLineName = new StringAtom("System.Diagnostics.Debug.WriteLine");
  public static StringAtom TabLayoutName = new StringAtom("Microsoft.VisualBasic.Compatibility.VB6.Support.TabLayout");
  public static StringAtom GetRegistrySettingsName = new StringAtom("getRegistrySettings");
  public static StringAtom VBSystemName = new StringAtom("VBSystem");
  public static StringAtom VbLoadName = new StringAtom("vbLoad");
  public static StringAtom LengthName = new StringAtom("length");
  /// <summary>
  /// One and Zero are integer atoms built from long literals.
  /// </summary>
  public static IntegerAtom One = new IntegerAtom(1L);
  public static IntegerAtom Zero = new IntegerAtom(0L);
  /// <summary>
  /// DefineCore gives *deff-identation* this atom as its starting value.
  /// </summary>
  public static StringAtom EmptyString = new StringAtom("");
  /// <summary>
  /// These pattern compounds start as null and nothing here assigns them, so code reading them must
  /// handle null.
  /// </summary>
  public static Compound SpcPattern = null;
  public static Compound TabPattern = null;
  public static Compound AssertPattern = null;
  public static Compound DebugPrintLinePattern = null;
  public static Compound WriteLinePattern = null;
  public static Compound TabLayoutPattern = null;
  public static Compound GetSettingPattern = null;
  public static Compound VBSystemPattern = null;
  public static Compound LoadPattern = null;
  public static Compound LengthPattern = null;
 }
 [Serializable]
 public class ExtensionLoader : FileBase {
  /// <summary>
  /// Returns 1 once every binding below is made; an exception from any definition stops the
  /// remaining ones.
  /// </summary>
  public int initialize(Environment env, Globals globals)
{
	 // The Flowable that DefineCore returns is forced here. As a result, *deff-identation* and
	 // eval-depth-first are bound and segment has been applied before any arrow symbol is defined.
	 DefineCore(env, globals).forceAllSolutions();
  // VbUBound2Arrow is defined twice in a row, first with RelationClosure 3 and then with
  // QueryClosure 0. VbUBoundArrow and VbLBoundArrow repeat this pattern, so the order of these
  // lines decides which closure is passed last for each symbol.
  env.defineVariable(SymbolAtoms.VbUBound2Arrow, new RelationClosure(3, env, globals)).forceAllSolutions();
  env.defineVariable(SymbolAtoms.VbUBound2Arrow, new QueryClosure(0, env, globals)).forceAllSolutions();
  env.defineVariable(SymbolAtoms.VbUBoundArrow, new QueryClosure(1, env, globals)).forceAllSolutions();
  env.defineVariable(SymbolAtoms.VbUBoundArrow, new QueryClosure(2, env, globals)).forceAllSolutions();
  env.defineVariable(SymbolAtoms.VbLBoundArrow, new QueryClosure(3, env, globals)).forceAllSolutions();
  // Indices only make sense together with their closure class: QueryClosure2 reuses 0 to 3 after
  // QueryClosure used 0 to 3, so an index alone does not identify a closure.
  env.defineVariable(SymbolAtoms.VbLBoundArrow, new QueryClosure2(0, env, globals)).forceAllSolutions();
  env.defineVariable(SymbolAtoms.VbLoadArrow, new QueryClosure2(1, env, globals)).forceAllSolutions();
  env.defineVariable(SymbolAtoms.VbGetSettingArrow, new QueryClosure2(2, env, globals)).forceAllSolutions();
  env.defineVariable(SymbolAtoms.VbDebugPrintArrow, new QueryClosure2(3, env, globals)).forceAllSolutions();
  // RuleClosure is built with 0, 2 and 3 here, not in sequence, so adding or moving a rule means
  // matching the index to its class rather than counting lines.
  env.defineVariable(SymbolAtoms.VbDebugPrintLineArrow, new RuleClosure(0, env, globals)).forceAllSolutions();
  env.defineVariable(SymbolAtoms.VbAssertArrow, new RuleClosure(2, env, globals)).forceAllSolutions();
  env.defineVariable(SymbolAtoms.TabArrow, new RuleClosure(3, env, globals)).forceAllSolutions();
  return 1;
}
/// <summary>
/// Returns the Flowable from applying segment without forcing it; initialize forces it.
/// </summary>
public Flowable DefineCore(Environment env, Globals globals)
{
	for (int i = 0; i < 46; i++)
	{
		Compound.nil.forceAllSolutions();
	}
  // *deff-identation* is bound to the empty string atom before any closure is defined.
  env.defineVariable(SymbolAtoms.DeffIdentation, StringConstants.EmptyString).forceAllSolutions();
  Compound.nil.forceAllSolutions();
  // eval-depth-first is defined twice, with RelationClosure 0 and then 1, in that order.
  env.defineVariable(SymbolAtoms.EvalDepthFirst, new RelationClosure(0, env, globals)).forceAllSolutions();
  env.defineVariable(SymbolAtoms.EvalDepthFirst, new RelationClosure(1, env, globals)).forceAllSolutions();
	for (int i = 0; i < 6; i++)
	{
		Compound.nil.forceAllSolutions();
	}
  // segment must already be bound in env, because DefineCore does not define it. It is applied to
  // the empty list, with null as the second argument, and the shared globals.
  return env.lookupVariable(SymbolAtoms.Segment).apply(Compound.nil, null, globals);
}
 }
}
