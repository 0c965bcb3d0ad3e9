namespace Zenletia.VBUpgrade.AmbEvaluation {

    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.evaluator.streams;

/// <summary>
/// Shared atoms and cached compounds for the rules. Every member is static and not readonly, so
/// reassigning one changes it for all users, and none of them is written when an instance is
/// serialized.
/// </summary>
[System.Serializable]
public class KnownSymbols
{
	/// <summary>
	/// Holds no state; no instance is needed to reach the fields.
	/// </summary>
	public KnownSymbols()
	{
	}
    #region fields
    public static StringAtom CloseBracket = new StringAtom("]");
    public static StringAtom OpenBracket = new StringAtom("[");
    public static StringAtom DefInstanceKeyword = new StringAtom("DefInstance");
    public static StringAtom CtlKeyword = new StringAtom("Ctl");
    public static StringAtom WebItemKeyword = new StringAtom("WebItem");
    public static StringAtom WebClassKeyword = new StringAtom("WebClass");
    public static StringAtom VbAssemblyName = new StringAtom("VB = Microsoft.VisualBasic");
    public static StringAtom VbFormName = new StringAtom("VB.Form");
    public static StringAtom EnumKeyword = new StringAtom("enum");
    public static CharacterAtom Underscore = new CharacterAtom('_');
    public static StringAtom GetPrefix = new StringAtom("get_");
    public static StringAtom MdiFormName = new StringAtom("MDIForm");
    public static StringAtom FormName = new StringAtom("Form");
    public static StringAtom ToolTipGetterName = new StringAtom("ToolTipMain.GetToolTip");
    /// <summary>
    /// TooltipTextName and ToolTipTextName differ only in the case of one letter, so each spelling
    /// has its own atom.
    /// </summary>
    public static StringAtom TooltipTextName = new StringAtom("TooltipText");
    public static StringAtom ToolTipTextName = new StringAtom("ToolTipText");
    public static StringAtom VbRunName = new StringAtom("VBRUN");
    public static StringAtom VbaName = new StringAtom("VBA");
    public static StringAtom VbName = new StringAtom("VB");
    /// <summary>
    /// Dot is a CharacterAtom, while Separator is a StringAtom with the same text, so the two are
    /// not interchangeable where the atom type matters.
    /// </summary>
    public static CharacterAtom Dot = new CharacterAtom('.');
    public static StringAtom MatchCaseKeyword = new StringAtom("match-case!");
    public static StringAtom NameProperty = new StringAtom("Name");
    public static StringAtom OleColorName = new StringAtom("OLE_Color");
    public static StringAtom ForeColorName = new StringAtom("ForeColor");
    public static StringAtom BackColorName = new StringAtom("BackColor");
    public static StringAtom UserControlName = new StringAtom("UserControl");
    public static StringAtom ControlName = new StringAtom("Control");
    public static StringAtom WidthName = new StringAtom("Width");
    public static StringAtom HeightName = new StringAtom("Height");
    public static StringAtom TopName = new StringAtom("Top");
    public static StringAtom LeftName = new StringAtom("Left");
    public static StringAtom VbControlName = new StringAtom("vb.Control");
    public static StringAtom ControlArrayName = new StringAtom("@ControlArray");
    public static StringAtom Separator = new StringAtom(".");
    public static IntegerAtom MinusOne = new IntegerAtom(-1L);
    public static StringAtom ItemName = new StringAtom("Item");
    public static StringAtom QueryStringItemName = new StringAtom("ASPTypeLibrary.Request.QueryString.Item");
    public static StringAtom QueryStringName = new StringAtom("QueryString");
    public static StringAtom QueryStringOwnerName = new StringAtom("ASPTypeLibrary.Request.QueryString");
    /// <summary>
    /// Bound as the starting value of UpgradeSymbols.DeffIdentation in LoadDefinitions.
    /// </summary>
    public static StringAtom EmptyString = new StringAtom("");
    #endregion

    #region Compounds
    /// <summary>
    /// All nine start null and stay null until assigned, so read them with a null check.
    /// </summary>
    public static Compound CachedCompound01 = null;
    public static Compound CachedCompound02 = null;
    public static Compound CachedCompound03 = null;
    public static Compound CachedCompound04 = null;
    public static Compound CachedCompound05 = null;
    public static Compound CachedCompound06 = null;
    public static Compound CachedCompound07 = null;
    public static Compound CachedCompound08 = null;
    public static Compound CachedCompound09 = null;
    #endregion
}

    /// <summary>
    /// Fills an engine environment with definitions, forcing each one right after it is made so
    /// nothing stays pending.
    /// </summary>
    [System.Serializable]
public class ProjectBootstrap : Zenletia.Kablok.Runtime.utils.FileBase {

    public ProjectBootstrap() {
    }

/// <summary>
/// Returns 1 whenever no exception is thrown. A throwing step leaves the earlier definitions in
/// env.
/// </summary>
public int initialize(Environment env, Globals globals) {
 	// LoadDefinitions is forced before the rest. AreEquivalentDots is then defined four times,
 	// SlotFlowable 0 to 3, so this order decides which binding env keeps.
 	LoadDefinitions(env,globals).forceAllSolutions();
	((Sexp) env.defineVariable(UpgradeSymbols.OuterVerifyRightSideCase,new RelationClosure(3,env,globals))).forceAllSolutions();
	((Sexp) env.defineVariable(UpgradeSymbols.AreEquivalentDots,new SlotFlowable(0,env,globals))).forceAllSolutions();
	((Sexp) env.defineVariable(UpgradeSymbols.AreEquivalentDots,new SlotFlowable(1,env,globals))).forceAllSolutions();
	((Sexp) env.defineVariable(UpgradeSymbols.AreEquivalentDots,new SlotFlowable(2,env,globals))).forceAllSolutions();
	((Sexp) env.defineVariable(UpgradeSymbols.AreEquivalentDots,new SlotFlowable(3,env,globals))).forceAllSolutions();
	((Sexp) env.defineVariable(UpgradeSymbols.DotSetIdName,new ConditionClosure(0,env,globals))).forceAllSolutions();
    return 1;
}
    /// <summary>
    /// Forces each entry in order; the nil entries force an empty compound. DeffIdentation starts
    /// as the empty string atom, and EvalDepthFirst is defined twice, RelationClosure 0 then 1, so
    /// swapping them changes the binding that is kept.
    /// </summary>
    public Flowable LoadDefinitions(Environment env, Globals globals) {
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
	((Sexp)Compound.nil).forceAllSolutions();
	((Sexp)Compound.nil).forceAllSolutions();
	((Sexp)env.defineVariable(UpgradeSymbols.DeffIdentation,(Flowable)KnownSymbols.EmptyString)).forceAllSolutions();
	((Sexp)Compound.nil).forceAllSolutions();
	((Sexp)env.defineVariable(UpgradeSymbols.EvalDepthFirst,new RelationClosure(0,env,globals))).forceAllSolutions();
	((Sexp)env.defineVariable(UpgradeSymbols.EvalDepthFirst,new RelationClosure(1,env,globals))).forceAllSolutions();
	((Sexp)Compound.nil).forceAllSolutions();
	((Sexp)Compound.nil).forceAllSolutions();
	((Sexp)Compound.nil).forceAllSolutions();
	((Sexp)Compound.nil).forceAllSolutions();
	((Sexp)Compound.nil).forceAllSolutions();
	((Sexp)Compound.nil).forceAllSolutions();
    // UpgradeSymbols.Segment must be bound in env by now or the lookup fails. It is applied to an
    // empty list with a null exp, and its result is returned for initialize to force.
    return env.lookupVariable(UpgradeSymbols.Segment).apply(Compound.nil, (Flowable)null, globals);
}
}

}
