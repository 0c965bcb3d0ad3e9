/*
 * Sets up an evaluation environment by binding closure and stream objects to named symbols and
 * then running a flow. TokenTable holds shared atom constants and empty compound slots that any
 * code can reach without an instance. initialize first calls BuildDefaultFlow, which binds
 * DeffIdentation and EvalDepthFirst, applies the Segment variable and hands the result back to be
 * forced. Only after that does initialize bind its own long list of symbols, in a fixed order. The
 * env and globals passed to initialize go to every closure and stream it builds.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using System;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_svmft_uif_jojujbmj_f_nfuipe_mtq {
	/// <summary>
	/// All members are public static and not readonly, so every user in the process shares one copy
	/// and a reassignment is seen everywhere. Static fields are not written by .NET serialization,
	/// so the Serializable mark does not carry these values.
	/// </summary>
	[Serializable]
	public class TokenTable
	{
		/// <summary>
		/// Does nothing. An instance holds no state because every field is static.
		/// </summary>
		public TokenTable(){}

		/// <summary>
		/// Single-character string atoms for brackets and the dot, plus the word Me. They are fixed
		/// text values wrapped as StringAtom.
		/// </summary>
		public static StringAtom CloseBracketAtom = new StringAtom("]");
		public static StringAtom OpenBracketAtom = new StringAtom("[");
		public static StringAtom DotAtom = new StringAtom(".");
		public static StringAtom MeAtom = new StringAtom("Me");
		/// <summary>
		/// Integer atoms are built from long literals: 0L here, then 1L and -1L below.
		/// </summary>
		public static IntegerAtom ZeroAtom = new IntegerAtom(0L);
		public static StringAtom SpaceAtom = new StringAtom(" ");
		public static IntegerAtom OneAtom = new IntegerAtom(1L);
		public static IntegerAtom MinusOneAtom = new IntegerAtom(-1L);
		/// <summary>
		/// Method names stored as string atoms. These atoms are text only, not references to real
		/// methods.
		/// </summary>
		public static StringAtom ResumeLayoutName = new StringAtom("ResumeLayout");
		public static StringAtom SuspendLayoutName = new StringAtom("SuspendLayout");
		public static StringAtom EndInitName = new StringAtom("EndInit");
		public static StringAtom BeginInitName = new StringAtom("BeginInit");
		/// <summary>
		/// Fully qualified .NET type names kept as text atoms. No type is loaded or resolved here.
		/// </summary>
		public static StringAtom SupportInitializeName = new StringAtom("System.ComponentModel.ISupportInitialize");
		public static StringAtom CTypeName = new StringAtom("CType");
		public static StringAtom ToolTipTypeName = new StringAtom("System.Windows.Forms.ToolTip");
		public static StringAtom ToolTipMainName = new StringAtom("ToolTipMain");
		public static StringAtom TypeofName = new StringAtom("typeof");
		public static StringAtom GetTypeName = new StringAtom("GetType");
		public static StringAtom ResourceManagerTypeName = new StringAtom("System.ComponentModel.ComponentResourceManager");
		public static StringAtom ResourcesName = new StringAtom("resources");
		public static StringAtom ContainerTypeName = new StringAtom("System.ComponentModel.Container");
		public static StringAtom ComponentsName = new StringAtom("components");
		public static StringAtom DebuggerStepThroughName = new StringAtom("System.Diagnostics.DebuggerStepThrough");
		public static StringAtom InitializeComponentName = new StringAtom("InitializeComponent");
		public static StringAtom AddName = new StringAtom("Add");
		public static StringAtom ControlsName = new StringAtom("Controls");
		/// <summary>
		/// Holds the empty string. BuildDefaultFlow binds DeffIdentation to this same shared
		/// instance, not to a copy.
		/// </summary>
		public static StringAtom EmptyAtom = new StringAtom("");
		/// <summary>
		/// These seventeen compound slots all start as null. Code that reads one must handle null
		/// until something assigns it.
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
		public static Compound CompoundCache16 = null;
		public static Compound CompoundCache17 = null;
	}

	/// <summary>
	/// initialize is the full setup. Calling BuildDefaultFlow alone binds only DeffIdentation and
	/// the two EvalDepthFirst entries before it applies Segment.
	/// </summary>
	[Serializable]
	public class EnvironmentBootstrap : Zenletia.Kablok.Runtime.utils.FileBase
	{
		/// <summary>
		/// Always returns 1 when it completes. An exception from any step propagates and leaves
		/// later symbols unbound. Each defineVariable result is cast to Sexp and forced before the
		/// next line runs. Several symbols are bound more than once with different objects, for
		/// example GetPropString2 nine times: FormStream 3, BindingStream 0 to 3 and
		/// RelationClosure 0 to 3. How repeated bindings combine is up to
		/// Environment.defineVariable, so reordering these lines can change what a lookup finds.
		/// </summary>
		public Int32 initialize(Environment env, Globals globals)
		{
			// Must come first. The flow returned by BuildDefaultFlow is only built there; forcing
			// it here runs Segment while none of the symbols below are bound yet.
			BuildDefaultFlow(env, globals).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolCatalog.ExtractCallsFromProperties, (Flowable)new QueryClosure(3, env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolCatalog.ExtractCallsFromProperties, (Flowable)new ArgumentStream(0, env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolCatalog.ExtractCallsFromProperties, (Flowable)new ArgumentStream(1, env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolCatalog.CleanCallProperties, (Flowable)new ArgumentStream(2, env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolCatalog.CleanCallProperties, (Flowable)new ArgumentStream(3, env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolCatalog.BuildInitializeComponentMethod, (Flowable)new RuleClosure(0, env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolCatalog.AddInitializeComponentFirstLines, (Flowable)new RuleClosure(1, env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolCatalog.AddActivexBeginInit, (Flowable)new RuleClosure(2, env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolCatalog.AddActivexEndInit, (Flowable)new RuleClosure(4, env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolCatalog.AddSuspendLayout, (Flowable)new ComprehensionClosure(0, env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolCatalog.AddSuspendEndLayout, (Flowable)new ComprehensionClosure(1, env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolCatalog.PreProcessProperties, (Flowable)new ComprehensionClosure(2, env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolCatalog.PreProcessProperties, (Flowable)new ComprehensionClosure(3, env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolCatalog.AddStatementCounter, (Flowable)new SpecialFormClosure(0, env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolCatalog.RemoveStatementCounter, (Flowable)new SpecialFormClosure(2, env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolCatalog.OrderPropertiesForEachControl, (Flowable)new SpecialFormClosure(4, env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolCatalog.GetPropertiesForThisControl, (Flowable)new FormStream(0, env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolCatalog.GetPropertiesForThisControl, (Flowable)new FormStream(1, env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolCatalog.OrderPropertiesForThisControl, (Flowable)new FormStream(2, env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolCatalog.GetPropString2, (Flowable)new FormStream(3, env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolCatalog.GetPropString2, (Flowable)new BindingStream(0, env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolCatalog.GetPropString2, (Flowable)new BindingStream(1, env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolCatalog.GetPropString2, (Flowable)new BindingStream(2, env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolCatalog.GetPropString2, (Flowable)new BindingStream(3, env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolCatalog.GetPropString2, (Flowable)new RelationClosure(0, env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolCatalog.GetPropString2, (Flowable)new RelationClosure(1, env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolCatalog.GetPropString2, (Flowable)new RelationClosure(2, env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolCatalog.GetPropString2, (Flowable)new RelationClosure(3, env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolCatalog.GetPropString, (Flowable)new ResourceStream(0, env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolCatalog.CleanProperties, (Flowable)new ResourceStream(1, env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolCatalog.CleanProperties, (Flowable)new ResourceStream(2, env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolCatalog.CleanProperties, (Flowable)new ResourceStream(3, env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolCatalog.OrderProperties, (Flowable)new RuleClosure2(0, env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolCatalog.GetEventsForThisControl, (Flowable)new RuleClosure2(2, env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolCatalog.GetEventsForThisControl, (Flowable)new RuleClosure2(3, env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolCatalog.OrderEventsForThisControl, (Flowable)new QueryClosure2(0, env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolCatalog.OrderEvents, (Flowable)new QueryClosure2(1, env, globals))).forceAllSolutions();
			// The constant 1 is the only value this method returns; no branch yields anything
			// else.
			return 1;
		}

		/// <summary>
		/// Makes a set of calls to forceAllSolutions on Compound.nil, then binds three entries and
		/// applies Segment. The order matters here. DeffIdentation gets the empty-string atom, and
		/// EvalDepthFirst gets QueryClosure 0 and then QueryClosure 1. Both are bound before the
		/// Segment call at the end.
		/// </summary>
		public Flowable BuildDefaultFlow(Environment env, Globals globals)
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
			((Sexp)env.defineVariable(SymbolCatalog.DeffIdentation, (Flowable)TokenTable.EmptyAtom)).forceAllSolutions();
			((Sexp)Compound.nil).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolCatalog.EvalDepthFirst, (Flowable)new QueryClosure(0, env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolCatalog.EvalDepthFirst, (Flowable)new QueryClosure(1, env, globals))).forceAllSolutions();
			((Sexp)Compound.nil).forceAllSolutions();
			((Sexp)Compound.nil).forceAllSolutions();
			((Sexp)Compound.nil).forceAllSolutions();
			((Sexp)Compound.nil).forceAllSolutions();
			((Sexp)Compound.nil).forceAllSolutions();
			((Sexp)Compound.nil).forceAllSolutions();
			// Segment is never bound in this file, so env must already hold it when this runs. It
			// is applied to the nil compound with a null Flowable as its second argument. The
			// result is returned without being forced here. In initialize, the caller forces it.
			return env.lookupVariable(SymbolCatalog.Segment).apply((Compound)Compound.nil, (Flowable)null, globals);
		}
	}
}
