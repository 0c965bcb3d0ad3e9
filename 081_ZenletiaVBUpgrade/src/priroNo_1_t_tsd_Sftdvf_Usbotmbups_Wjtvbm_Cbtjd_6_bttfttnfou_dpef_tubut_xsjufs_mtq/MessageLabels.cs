/*
 * Holds a table of shared label, category and punctuation atoms, plus a module initializer that
 * prepares a Kablok evaluation environment. ModuleInitializer.initialize calls BuildEnvironment
 * and then forces every solution of the Flowable it returns, so all the work finishes inside that
 * one call. BuildEnvironment forces a run of nil compounds and binds DeffIdentation to the shared
 * MessageLabels.EmptyText atom. It then defines EvalDepthFirst with two QueryClosure2 instances
 * and finally looks up and applies the Segment variable. The static atoms are created once when
 * the type loads and are read by reference, as in the initial DeffIdentation binding.
 */
using System;

using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;


namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_bttfttnfou_dpef_tubut_xsjufs_mtq
{
  /// <summary>
  /// Apart from the empty constructor, every member is a public static field that is not readonly,
  /// so an assignment anywhere changes the value for every reader. Marking the class Serializable
  /// does not include these static fields in an instance's serialized form.
  /// </summary>
  [Serializable]
  public class MessageLabels
  {
    /// <summary>
    /// The class declares no instance fields, so constructing it only chains to the base
    /// constructor and creates no per-instance labels.
    /// </summary>
    public MessageLabels() : base()
    {
    }
    /// <summary>
    /// The string atoms are laid out in adjacent pairs: a readable usage description next to a
    /// short uppercase tag. For example, InvocationUsage sits beside CallCategory and
    /// AssignLhsUsage beside LhsCategory.
    /// </summary>
    public static StringAtom OtherExpressionsCategory = new StringAtom("Other expressions");
    public static StringAtom AnotherCategory = new StringAtom("ANOTHER");
    public static StringAtom InvocationUsage = new StringAtom("Used as Sub/Function invocation");
    public static StringAtom CallCategory = new StringAtom("CALL");
    public static StringAtom ParameterPassUsage = new StringAtom("Passed as parameter");
    public static StringAtom ArgCategory = new StringAtom("ARG");
    public static StringAtom AssignRhsUsage = new StringAtom("Right side of assignment");
    public static StringAtom RhsCategory = new StringAtom("RHS");
    public static StringAtom AssignLhsUsage = new StringAtom("Left side of assignment");
    public static StringAtom LhsCategory = new StringAtom("LHS");
    /// <summary>
    /// Starts as null, as do ContainerReferenceCompound, ProjectResourceCompound and
    /// StatementCompound. Because the field is public and writable, readers must be prepared for
    /// either null or a value stored later.
    /// </summary>
    public static Compound VariantDefPropCompound = null;
    /// <summary>
    /// CloseParenText and ArrayOpenText are text fragments, like SpaceText, PipeText, CommaText and
    /// TildePercentText further down, rather than labels.
    /// </summary>
    public static StringAtom CloseParenText = new StringAtom(")");
    public static StringAtom ArrayOpenText = new StringAtom("Array(");
    /// <summary>
    /// The single-word labels from here to UnknownLabel include several pairs where a DefProp label
    /// sits beside a shorter tag, such as ObjectDefPropLabel next to ClassLabel.
    /// </summary>
    public static StringAtom VariantDefPropLabel = new StringAtom("VariantDefProp");
    public static StringAtom VariantLabel = new StringAtom("Variant");
    public static StringAtom InconsistentDefPropLabel = new StringAtom("InconsistentDefProp");
    public static StringAtom BothLabel = new StringAtom("Both");
    public static StringAtom ObjectDefPropLabel = new StringAtom("ObjectDefProp");
    public static StringAtom ClassLabel = new StringAtom("Class");
    public static StringAtom PrimitiveDefPropLabel = new StringAtom("PrimitiveDefProp");
    public static StringAtom PrimitiveLabel = new StringAtom("Primitive");
    public static StringAtom UnsupportedMemberLabel = new StringAtom("UnsupportedMember");
    public static StringAtom UnsupportedStatementLabel = new StringAtom("UnsupportedStatement");
    public static StringAtom LanguageDifferenceLabel = new StringAtom("LanguageDifference");
    public static StringAtom DifferentBehaviorLabel = new StringAtom("DifferentBehavior");
    public static StringAtom RenamingLabel = new StringAtom("Renaming");
    public static StringAtom ProjectResourceLabel = new StringAtom("ProjectResource");
    public static StringAtom UpgradeCodeLabel = new StringAtom("UpgradeCode");
    public static StringAtom BracketExpressionLabel = new StringAtom("BracketExpression");
    public static StringAtom IncompatibleVbaMemberLabel = new StringAtom("IncompatibleVBAMember");
    public static StringAtom UnknownLabel = new StringAtom("Unknown");
    public static StringAtom ParamArrayUsage = new StringAtom("ParamArray argument declaration and usage");
    /// <summary>
    /// The numeric codes are IntegerAtoms, so they are atoms just like the string labels. The two
    /// codes are kept as separate atoms, 7001 here and 7000 two lines below, with the container
    /// reference description between them.
    /// </summary>
    public static IntegerAtom ContainerOfficeCode = new IntegerAtom(7001);
    public static StringAtom ContainerOfficeReference = new StringAtom("Reference to container Office document");
    public static IntegerAtom ContainerOfficeBaseCode = new IntegerAtom(7000);
    public static Compound ContainerReferenceCompound = null;
    public static Compound ProjectResourceCompound = null;
    public static StringAtom ParamArrayExpressionLabel = new StringAtom("ParamArrayExpression");
    public static StringAtom NzlbArrayLabel = new StringAtom("NZLBArray");
    public static StringAtom StatementLabel = new StringAtom("Statement");
    public static Compound StatementCompound = null;
    public static StringAtom LocalScopeLabel = new StringAtom("Local scope");
    public static StringAtom StdoleLabel = new StringAtom("stdole");
    public static StringAtom VbRunLabel = new StringAtom("VBRUN");
    public static StringAtom VbaLabel = new StringAtom("VBA");
    public static StringAtom VbLabel = new StringAtom("VB");
    public static StringAtom ApiParameterUsage = new StringAtom("Parameter for API function");
    public static StringAtom ComParameterUsage = new StringAtom("Parameter for COM function");
    public static StringAtom UserParameterUsage = new StringAtom("Parameter for User function");
    public static StringAtom SpaceText = new StringAtom(" ");
    public static StringAtom UnknownSyntaxContextLabel = new StringAtom("Unknown syntax context");
    public static StringAtom ArrayElementUsage = new StringAtom("Array element used");
    public static StringAtom ArrayUsage = new StringAtom("Array used");
    public static StringAtom OnLhsUsage = new StringAtom("on left side of assignment");
    public static StringAtom InExprOnRhsUsage = new StringAtom("in expression on right side of assignment");
    public static StringAtom OnRhsUsage = new StringAtom("on right side of assignment");
    public static StringAtom TildePercentText = new StringAtom("~%");
    public static StringAtom PipeText = new StringAtom("|");
    public static StringAtom CommaText = new StringAtom(",");
    /// <summary>
    /// BuildEnvironment binds DeffIdentation to this atom. Reassigning the field before
    /// initialization therefore changes the value that binding starts with.
    /// </summary>
    public static StringAtom EmptyText = new StringAtom("");
  }
  
  /// <summary>
  /// Declares no fields of its own; all the state it touches arrives through the env and globals
  /// arguments, so it can initialize different environments.
  /// </summary>
  [Serializable]
  public class ModuleInitializer : FileBase
  {
      
      
      /// <summary>
      /// The return value is always 1 and carries no status. It is reached only after
      /// BuildEnvironment has run and its result has been fully forced.
      /// </summary>
      public int initialize(Environment env, Globals globals)
      {
        // Forcing drives the Flowable produced by applying Segment through every solution, so the
        // effects of that application are complete before initialize returns.
        this.BuildEnvironment(env, globals).forceAllSolutions();
        return 1;
      }

      /// <summary>
      /// Each step is forced as soon as it is built, so the steps take effect in order and later
      /// steps see earlier bindings. EvalDepthFirst is defined twice on the same env, first with a
      /// QueryClosure2 built with 0 and then with one built with 1. DeffIdentation and both
      /// EvalDepthFirst definitions are made before Segment is looked up.
      /// </summary>
      public Flowable BuildEnvironment(Environment env, Globals globals)
      {
        ((Sexp)Compound.nil).forceAllSolutions();
        ((Sexp)Compound.nil).forceAllSolutions();
        ((Sexp)Compound.nil).forceAllSolutions();
        ((Sexp)Compound.nil).forceAllSolutions();
        ((Sexp)Compound.nil).forceAllSolutions();
        ((Sexp)Compound.nil).forceAllSolutions();
        ((Sexp)Compound.nil).forceAllSolutions();
        ((Sexp)Compound.nil).forceAllSolutions();
        ((Sexp)Compound.nil).forceAllSolutions();
        ((Sexp)Compound.nil).forceAllSolutions();
        ((Sexp)Compound.nil).forceAllSolutions();
        ((Sexp)Compound.nil).forceAllSolutions();
        ((Sexp)Compound.nil).forceAllSolutions();
        ((Sexp)Compound.nil).forceAllSolutions();
        ((Sexp)Compound.nil).forceAllSolutions();
        ((Sexp)Compound.nil).forceAllSolutions();
        ((Sexp)Compound.nil).forceAllSolutions();
        ((Sexp)Compound.nil).forceAllSolutions();
        ((Sexp)Compound.nil).forceAllSolutions();
        ((Sexp)Compound.nil).forceAllSolutions();
        ((Sexp)Compound.nil).forceAllSolutions();
        ((Sexp)Compound.nil).forceAllSolutions();
        ((Sexp)Compound.nil).forceAllSolutions();
        ((Sexp)Compound.nil).forceAllSolutions();
        ((Sexp)Compound.nil).forceAllSolutions();
        ((Sexp)Compound.nil).forceAllSolutions();
        ((Sexp)Compound.nil).forceAllSolutions();
        ((Sexp)Compound.nil).forceAllSolutions();
        ((Sexp)Compound.nil).forceAllSolutions();
        ((Sexp)Compound.nil).forceAllSolutions();
        ((Sexp)Compound.nil).forceAllSolutions();
        ((Sexp)Compound.nil).forceAllSolutions();
        ((Sexp)Compound.nil).forceAllSolutions();
        ((Sexp)Compound.nil).forceAllSolutions();
        ((Sexp)Compound.nil).forceAllSolutions();
        ((Sexp)Compound.nil).forceAllSolutions();
        ((Sexp)Compound.nil).forceAllSolutions();
        ((Sexp)Compound.nil).forceAllSolutions();
        ((Sexp)Compound.nil).forceAllSolutions();
        ((Sexp)Compound.nil).forceAllSolutions();
        ((Sexp)Compound.nil).forceAllSolutions();
        ((Sexp)Compound.nil).forceAllSolutions();
        ((Sexp)Compound.nil).forceAllSolutions();
        ((Sexp)Compound.nil).forceAllSolutions();
        ((Sexp)Compound.nil).forceAllSolutions();
        ((Sexp)Compound.nil).forceAllSolutions();
        ((Sexp)env.defineVariable(KablokSymbols.DeffIdentation, MessageLabels.EmptyText)).forceAllSolutions();
        ((Compound)Compound.nil).forceAllSolutions();
        ((Sexp)env.defineVariable(KablokSymbols.EvalDepthFirst, (Flowable)new QueryClosure2(0, env, globals))).forceAllSolutions();
        ((Sexp)env.defineVariable(KablokSymbols.EvalDepthFirst, (Flowable)new QueryClosure2(1, env, globals))).forceAllSolutions();
        ((Sexp)Compound.nil).forceAllSolutions();
        ((Sexp)Compound.nil).forceAllSolutions();
        ((Sexp)Compound.nil).forceAllSolutions();
        ((Sexp)Compound.nil).forceAllSolutions();
        ((Sexp)Compound.nil).forceAllSolutions();
        ((Sexp)Compound.nil).forceAllSolutions();
        // Segment is looked up in env and applied with the nil compound as its argument and a null
        // Flowable. The result is returned without being forced, so the caller decides when to
        // drive it.
        return env.lookupVariable(KablokSymbols.Segment).apply((Compound)Compound.nil, (Flowable)null, globals);
      }
  }
}
