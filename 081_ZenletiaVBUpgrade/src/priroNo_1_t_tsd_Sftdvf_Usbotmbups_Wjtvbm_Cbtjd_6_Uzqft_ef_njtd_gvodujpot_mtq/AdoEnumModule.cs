/*
 * Binds a group of enum lookup closures and their supporting variables into an interpreter
 * environment. SymbolDefinitions supplies the variable names and AdoConstantTable holds prebuilt
 * atoms and compound slots shared as statics. AdoEnumModule.initialize runs LoadDefinitions first,
 * which must finish before the three enum getters are bound. The result of each definition is
 * forced before the next one starts, so bindings appear in call order.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_ef_njtd_gvodujpot_mtq {
    using Zenletia.Kablok.Runtime.parser;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.utils;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.evaluator;

    [System.Serializable()]
	public partial class SymbolDefinitions
	{
		/// <summary>
		/// Each symbol is fetched once through SymbolTable.getSymbol when the class is first used,
		/// and initialize and LoadDefinitions use these fields as the names they define or look up.
		/// </summary>
		public static SymbolAtom GetCursorTypeEnum = SymbolTable.getSymbol("getcursortypeenum");

		public static SymbolAtom GetCursorLocationEnum = SymbolTable.getSymbol("getcursorlocationenum");

		public static SymbolAtom ResultArrow = SymbolTable.getSymbol("->res");

		public static SymbolAtom IdKeyword = SymbolTable.getSymbol("&id");

		public static SymbolAtom Type = SymbolTable.getSymbol("type");

		public static SymbolAtom GetLockTypeEnum = SymbolTable.getSymbol("getlocktypeenum");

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

		public static SymbolAtom DefIndentation = SymbolTable.getSymbol("*deff-identation*");
	}

	[System.Serializable()]
	public partial class AdoConstantTable
	{
		/// <summary>
		/// These atoms are built once in static initializers and shared by every caller instead of
		/// being rebuilt per call.
		/// </summary>
		public static StringAtom AdOpenUnspecifiedName = new StringAtom("adOpenUnspecified");

		public static StringAtom AdOpenStaticName = new StringAtom("adOpenStatic");

		public static StringAtom AdOpenDynamicName = new StringAtom("adOpenDynamic");

		public static StringAtom AdOpenKeysetName = new StringAtom("adOpenKeyset");

		public static StringAtom AdOpenForwardOnlyName = new StringAtom("adOpenForwardOnly");

		public static IntegerAtom Zero = new IntegerAtom(0L);

		public static StringAtom AdUseClientName = new StringAtom("adUseClient");

		public static StringAtom AdUseServerName = new StringAtom("adUseServer");

		public static StringAtom AdUseNoneName = new StringAtom("adUseNone");

		public static StringAtom AdLockUnspecifiedName = new StringAtom("adLockUnspecified");

		public static IntegerAtom MinusOne = new IntegerAtom(-1L);

		public static StringAtom AdLockBatchOptimisticName = new StringAtom("adLockBatchOptimistic");

		public static IntegerAtom Four = new IntegerAtom(4L);

		public static StringAtom AdLockOptimisticName = new StringAtom("adLockOptimistic");

		public static IntegerAtom Three = new IntegerAtom(3L);

		public static StringAtom AdLockPessimisticName = new StringAtom("adLockPessimistic");

		public static IntegerAtom Two = new IntegerAtom(2L);

		public static StringAtom AdLockReadOnlyName = new StringAtom("adLockReadOnly");

		public static IntegerAtom One = new IntegerAtom(1L);

		/// <summary>
		/// LoadDefinitions uses this atom as the initial value of DefIndentation.
		/// </summary>
		public static StringAtom EmptyString = new StringAtom("");

		/// <summary>
		/// All thirteen slots start as null and are public statics, so a value stored in one is
		/// seen by every user of the class.
		/// </summary>
		public static Compound CachedCompound1 = null;

		public static Compound CachedCompound2 = null;

		public static Compound CachedCompound3 = null;

		public static Compound CachedCompound4 = null;

		public static Compound CachedCompound5 = null;

		public static Compound CachedCompound6 = null;

		public static Compound CachedCompound7 = null;

		public static Compound CachedCompound8 = null;

		public static Compound CachedCompound9 = null;

		public static Compound CachedCompound10 = null;

		public static Compound CachedCompound11 = null;

		public static Compound CachedCompound12 = null;

		public static Compound CachedCompound13 = null;
	}

	/// <summary>
	/// The host calls initialize with the environment to fill and a Globals object, and that
	/// Globals object is passed on to every closure created here.
	/// </summary>
	[System.Serializable()]
	public class AdoEnumModule : FileBase
	{
		/// <summary>
		/// After LoadDefinitions is forced, this binds GetLockTypeEnum to QueryClosure 3, then
		/// GetCursorLocationEnum and GetCursorTypeEnum to ClauseDispatchClosure indexes 0 and 1,
		/// each built over the same env.
		/// </summary>
		public int initialize(Environment env, Globals globals)
		{
			(LoadDefinitions(env, globals)).forceAllSolutions();
			(((Sexp)env.defineVariable(SymbolDefinitions.GetLockTypeEnum, new QueryClosure(3, env, globals)))).forceAllSolutions();
			(((Sexp)env.defineVariable(SymbolDefinitions.GetCursorLocationEnum, new ClauseDispatchClosure(0, env, globals)))).forceAllSolutions();
			(((Sexp)env.defineVariable(SymbolDefinitions.GetCursorTypeEnum, new ClauseDispatchClosure(1, env, globals)))).forceAllSolutions();
			// Returns the constant 1 no matter what the forced steps produced.
			return 1;
		}

		/// <summary>
		/// Binds DefIndentation, then defines EvalDepthFirst twice, first with QueryClosure 0 and
		/// then with QueryClosure 1. It returns the Flowable from applying Segment without forcing
		/// it, and initialize forces it.
		/// </summary>
		public Flowable LoadDefinitions(Environment env, Globals globals)
		{
			(((Sexp)env.defineVariable(SymbolDefinitions.DefIndentation, AdoConstantTable.EmptyString))).forceAllSolutions();
			(((Sexp)env.defineVariable(SymbolDefinitions.EvalDepthFirst, new QueryClosure(0, env, globals)))).forceAllSolutions();
			(((Sexp)env.defineVariable(SymbolDefinitions.EvalDepthFirst, new QueryClosure(1, env, globals)))).forceAllSolutions();
			// Segment is looked up only at this point, so it must already be reachable through env
			// before LoadDefinitions runs.
			return env.lookupVariable(SymbolDefinitions.Segment).apply(Compound.nil, null, globals);
		}
	}
}
