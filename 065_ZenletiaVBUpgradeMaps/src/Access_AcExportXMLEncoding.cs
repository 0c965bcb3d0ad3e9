/*
 * Defines runtime closures for the Access enumeration AcExportXMLEncoding and its two members,
 * plus the shared static atoms and symbols they read. Each closure's apply first runs its bind
 * method, which accepts exactly one argument and throws otherwise. It then layers the resulting
 * frame onto the environment given to its constructor. The enumeration closure returns extend
 * applied to two epair results, one pairing ACTIVEXTOINTRINSIC with a class reference and one
 * pairing TYPEMAPS with a constructor form. The member closures pass their bound argument and a
 * full enum name to standard-map.
 */
namespace Zenletia.VBUpgrade.Maps
{
	using Zenletia.Kablok.Runtime.parser;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.VBUpgrade.Maps.Symbols;

	namespace Symbols 
	{
		/// <summary>
		/// Holds the string atoms passed to the mapping helpers and six Compound slots that start
		/// out null. All of them are public static, so any code in the program can read or replace
		/// them.
		/// </summary>
		[System.Serializable()]
		  public class CachedConstants
		  {
			/// <summary>
			/// Filled on first use by Access_AcExportXMLEncoding.apply with the one-element list
			/// ("AcExportXMLEncoding") and reused afterwards, so whatever is stored here becomes
			/// the argument to both helper calls there.
			/// </summary>
			public static Compound CompoundCache;
			public static Compound CompoundCacheB;
			public static Compound CompoundCacheC;
			public static Compound CompoundCacheD;
			public static Compound CompoundCacheE;
			public static Compound CompoundCacheF;
			/// <summary>
			/// Target name that Access_AcExportXMLEncoding_acUTF16 passes as the second argument to
			/// standard-map.
			/// </summary>
			public static StringAtom AcUtf16EnumName = new StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcExportXMLEncoding.AcUTF16");
			/// <summary>
			/// Target name that Access_AcExportXMLEncoding_acUTF8 passes as the second argument to
			/// standard-map.
			/// </summary>
			public static StringAtom AcUtf8EnumName = new StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcExportXMLEncoding.AcUTF8");
			/// <summary>
			/// Wrapped into the cached argument list handed to sc+class-ref-str and sc+constructor.
			/// </summary>
			public static StringAtom AcExportXmlEncodingName = new StringAtom("AcExportXMLEncoding");
			public static StringAtom AcExportQualityScreenName = new StringAtom("UpgradeHelpers.Gui.AcExportQuality.AcExportQualityScreen");
			public static StringAtom AcExportQualityPrintName = new StringAtom("UpgradeHelpers.Gui.AcExportQuality.AcExportQualityPrint");
			public static StringAtom AcExportQualityName = new StringAtom("AcExportQuality");
			public static StringAtom AcDataTransferLinkName = new StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcDataTransferType.AcLink");
			public static StringAtom AcDataTransferExportName = new StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcDataTransferType.AcExport");
			public static StringAtom AcDataTransferImportName = new StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcDataTransferType.AcImport");
			public static StringAtom AcDataTransferTypeName = new StringAtom("AcDataTransferType");
			public static StringAtom AcDataFunctionName = new StringAtom("UpgradeHelpers.Gui.AcDataObjectType.AcDataFunction");
			public static StringAtom AcDataStoredProcedureName = new StringAtom("UpgradeHelpers.Gui.AcDataObjectType.AcDataStoredProcedure");
			public static StringAtom AcDataServerViewName = new StringAtom("UpgradeHelpers.Gui.AcDataObjectType.AcDataServerView");
			public static StringAtom AcDataReportName = new StringAtom("UpgradeHelpers.Gui.AcDataObjectType.AcDataReport");
			public static StringAtom AcDataFormName = new StringAtom("UpgradeHelpers.Gui.AcDataObjectType.AcDataForm");
			public static StringAtom AcDataQueryName = new StringAtom("UpgradeHelpers.Gui.AcDataObjectType.AcDataQuery");
			public static StringAtom AcDataTableName = new StringAtom("UpgradeHelpers.Gui.AcDataObjectType.AcDataTable");
			public static StringAtom AcActiveDataObjectName = new StringAtom("UpgradeHelpers.Gui.AcDataObjectType.AcActiveDataObject");
			public static StringAtom AcDataObjectTypeName = new StringAtom("AcDataObjectType");
			public static StringAtom AcSaveNoName = new StringAtom("UpgradeHelpers.Gui.AcCloseSave.AcSaveNo");
			public static StringAtom AcSaveYesName = new StringAtom("UpgradeHelpers.Gui.AcCloseSave.AcSaveYes");
			public static StringAtom AcWindowNormalName = new StringAtom("UpgradeHelpers.Gui.AcCloseSave.AcWindowNormal");
			public static StringAtom AcCloseSaveName = new StringAtom("AcCloseSave");
			public static StringAtom AcDataErrContinueName = new StringAtom("UpgradeHelpers.Gui.AccessConstants.AcDataErrContinue");
			public static StringAtom AcMenuVer70Name = new StringAtom("UpgradeHelpers.Gui.AccessConstants.AcMenuVer70");
			public static StringAtom AcRecordsMenuName = new StringAtom("UpgradeHelpers.Gui.AccessConstants.AcRecordsMenu");
			public static StringAtom AcSaveRecordName = new StringAtom("UpgradeHelpers.Gui.AccessConstants.AcSaveRecord");
			public static StringAtom AcEditMenuName = new StringAtom("UpgradeHelpers.Gui.AccessConstants.AcEditMenu");
			public static StringAtom AcFormBarName = new StringAtom("UpgradeHelpers.Gui.AccessConstants.AcFormBar");
			/// <summary>
			/// First element of the second epair call in Access_AcExportXMLEncoding.apply.
			/// </summary>
			public static StringAtom TypeMapsName = new StringAtom("TYPEMAPS");
			public static StringAtom AccessConstantsName = new StringAtom("AccessConstants");
			/// <summary>
			/// First element of the first epair call in Access_AcExportXMLEncoding.apply.
			/// </summary>
			public static StringAtom ActiveXToIntrinsicName = new StringAtom("ACTIVEXTOINTRINSIC");
			public static StringAtom EmptyName = new StringAtom("");

			/// <summary>
			/// Sets the six cache slots to null before first use, which is the state the null
			/// checks in apply rely on to build the cached list only once.
			/// </summary>
			static CachedConstants() {
			  CachedConstants.CompoundCache = null;
			  CachedConstants.CompoundCacheB = null;
			  CachedConstants.CompoundCacheC = null;
			  CachedConstants.CompoundCacheD = null;
			  CachedConstants.CompoundCacheE = null;
			  CachedConstants.CompoundCacheF = null;
			}
		  }
		/// <summary>
		/// Holds symbols fetched once from SymbolTable.getSymbol in the static constructor;
		/// closures use them as keys for environment lookups.
		/// </summary>
		[System.Serializable]
		public class SymbolNames
		{
			public static SymbolAtom StandardMapSymbol;
			public static SymbolAtom ExprSymbol;
			public static SymbolAtom ScConstructorSymbol;
			public static SymbolAtom HelpersSymbol;
			public static SymbolAtom ScClassRefStrSymbol;
			public static SymbolAtom EpairSymbol;
			public static SymbolAtom ExtendSymbol;
			public static SymbolAtom SegmentSymbol;
			public static SymbolAtom CallXOperatorSymbol;
			public static SymbolAtom OriginalStructureSymbol;
			public static SymbolAtom FunctorSymbol;
			public static SymbolAtom RestSymbol;
			public static SymbolAtom MapSegmentSymbol;
			public static SymbolAtom NewRestSymbol;
			public static SymbolAtom XSymbol;
			public static SymbolAtom EvalSymbol;
			public static SymbolAtom ResultSymbol;
			public static SymbolAtom EvalDepthFirstSymbol;
			public static SymbolAtom DeffIndentationSymbol;

			static SymbolNames() {
			  SymbolNames.StandardMapSymbol = SymbolTable.getSymbol("standard-map");
			  // The member closures bind their single argument under --expr and read it back under
			  // the same symbol before calling standard-map.
			  SymbolNames.ExprSymbol = SymbolTable.getSymbol("--expr");
			  SymbolNames.ScConstructorSymbol = SymbolTable.getSymbol("sc+constructor");
			  // Names the helpers object from which sc+constructor and sc+class-ref-str are
			  // fetched through MUtils.the_sexecuting.
			  SymbolNames.HelpersSymbol = SymbolTable.getSymbol("*helpers*");
			  SymbolNames.ScClassRefStrSymbol = SymbolTable.getSymbol("sc+class-ref-str");
			  SymbolNames.EpairSymbol = SymbolTable.getSymbol("epair");
			  // The combining function that Access_AcExportXMLEncoding.apply calls last, with the
			  // two epair results as its arguments.
			  SymbolNames.ExtendSymbol = SymbolTable.getSymbol("extend");
			  SymbolNames.SegmentSymbol = SymbolTable.getSymbol("segment");
			  SymbolNames.CallXOperatorSymbol = SymbolTable.getSymbol("callxoperator");
			  SymbolNames.OriginalStructureSymbol = SymbolTable.getSymbol("original-structure");
			  SymbolNames.FunctorSymbol = SymbolTable.getSymbol("functor");
			  SymbolNames.RestSymbol = SymbolTable.getSymbol("rest");
			  SymbolNames.MapSegmentSymbol = SymbolTable.getSymbol("map-segment");
			  SymbolNames.NewRestSymbol = SymbolTable.getSymbol("new-rest");
			  SymbolNames.XSymbol = SymbolTable.getSymbol("x");
			  SymbolNames.EvalSymbol = SymbolTable.getSymbol("eval");
			  SymbolNames.ResultSymbol = SymbolTable.getSymbol("result");
			  SymbolNames.EvalDepthFirstSymbol = SymbolTable.getSymbol("eval-depth-first");
			  SymbolNames.DeffIndentationSymbol = SymbolTable.getSymbol("*deff-identation*");
			}
		}
	}

	/// <summary>
	/// Closure for the enumeration as a whole; it checks the argument count but adds no binding, so
	/// its result does not depend on the argument's value.
	/// </summary>
	[System.Serializable]
	public class Access_AcExportXMLEncoding : ClosureAtom
	{
		public Access_AcExportXMLEncoding(Environment env) : base(env)
		{
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Environment __env = null;
			Flowable __result = null;
			// The binder yields the empty stream for any count other than one, and that is turned
			// into an exception instead of a result.
			__result = this.BindArguments(args, __env, globals);
			if (__result == KStream.theEmptyStream) throw new System.Exception("Map out the language");
			// The frame taken from the binder's result is empty here, so extend, epair and
			// *helpers* resolve from the environment captured in the constructor.
			__env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) __result.getHead()));
			Flowable extend = __env.lookupVariable(SymbolNames.ExtendSymbol);
			Flowable firstEpair = __env.lookupVariable(SymbolNames.EpairSymbol);
			StringAtom activeXToIntrinsic = CachedConstants.ActiveXToIntrinsicName;
			// sc+class-ref-str is fetched from the helpers object and is applied to
			// ("AcExportXMLEncoding") below.
			Flowable classRefStr = MUtils.the_sexecuting(SymbolNames.ScClassRefStrSymbol, __env.lookupVariable(SymbolNames.HelpersSymbol));
			Compound classRefArgs;
			// Builds the one-element list only when the slot is still null and stores it, so later
			// calls reuse the same list object.
			if (CachedConstants.CompoundCache != null) classRefArgs = CachedConstants.CompoundCache;
			else {
				classRefArgs = new Compound(CachedConstants.AcExportXmlEncodingName, Compound.nil);
				CachedConstants.CompoundCache = classRefArgs;
			}
			// Calls epair with the two-element list ("ACTIVEXTOINTRINSIC" classRef), where
			// classRef is the result of sc+class-ref-str. The list is formed by chaining crossCons
			// onto Compound.nil.
			Flowable firstPair = firstEpair.apply(activeXToIntrinsic.crossCons(classRefStr.apply(classRefArgs, null, globals).crossCons(Compound.nil)), null, globals);
			// epair is looked up again for the second pair, in the same environment as the first
			// lookup.
			Flowable secondEpair = __env.lookupVariable(SymbolNames.EpairSymbol);
			StringAtom typeMaps = CachedConstants.TypeMapsName;
			// sc+constructor comes from the same helpers object and receives the same cached
			// argument list as sc+class-ref-str.
			Flowable constructor = MUtils.the_sexecuting(SymbolNames.ScConstructorSymbol, __env.lookupVariable(SymbolNames.HelpersSymbol));
			Compound constructorArgs;
			// The cached list was normally stored just above, so this check usually takes the
			// reuse path.
			if (CachedConstants.CompoundCache != null) constructorArgs = CachedConstants.CompoundCache;
			else {
				constructorArgs = new Compound(CachedConstants.AcExportXmlEncodingName, Compound.nil);
				CachedConstants.CompoundCache = constructorArgs;
			}
			// The result is extend applied to (firstPair secondPair), where secondPair is epair
			// applied to ("TYPEMAPS" constructorForm).
			return extend.apply(firstPair.crossCons(secondEpair.apply(typeMaps.crossCons(constructor.apply(constructorArgs, null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals);
		}
		/// <summary>
		/// Accepts only a one-element list. For (a), exp is not nil and its cdr is nil, so the
		/// inner test is false, its negation is true, and the empty PairFrame is returned. For ()
		/// or (a b), the inner test is true, and the empty stream is returned, which apply treats
		/// as a failure.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.environments.Frame result = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || !System.Object.ReferenceEquals(exp.cdr,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
				return result;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Closure for the UTF-8 member. It maps its single argument with standard-map toward the full
	/// AcUTF8 name.
	/// </summary>
	[System.Serializable]
	public class Access_AcExportXMLEncoding_acUTF8 : ClosureAtom
	{
		public Access_AcExportXMLEncoding_acUTF8(Environment env) : base(env)
		{
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Environment __env = null;
			Flowable __result = null;
			// Binding must succeed before anything is looked up; a missing or extra argument ends
			// in the exception below.
			__result = this.BindExpression(args, __env, globals);
			if (__result == KStream.theEmptyStream) throw new System.Exception("Map out the language");
			// The adjoined frame carries the --expr binding, so the lookup below finds the
			// caller's argument ahead of the closure's captured environment.
			__env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) __result.getHead()));
			// Calls standard-map with the two-element list (argument
			// "UpgradeHelpers.DB.Access.Enumerations.AcExportXMLEncoding.AcUTF8").
			return __env.lookupVariable(SymbolNames.StandardMapSymbol).apply(__env.lookupVariable(SymbolNames.ExprSymbol).crossCons(CachedConstants.AcUtf8EnumName.crossCons(Compound.nil)), null, globals);
		}
		/// <summary>
		/// For args (a), a is cast to Flowable and bound to --expr in a new frame. For () or (a b),
		/// the binding is skipped and the empty stream is returned.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindExpression(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.environments.Frame result = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || !System.Object.ReferenceEquals(exp.cdr,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
				result = result.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.ExprSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car)));
				return result;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Closure for the UTF-16 member. It has the same shape as the UTF-8 closure and differs only
	/// in the enum name it passes on.
	/// </summary>
	[System.Serializable]
	public class Access_AcExportXMLEncoding_acUTF16 : ClosureAtom
	{
		public Access_AcExportXMLEncoding_acUTF16(Environment env) : base(env)
		{
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Environment __env = null;
			Flowable __result = null;
			// As in the UTF-8 closure, exactly one argument is required, or apply throws.
			__result = this.BindExpression(args, __env, globals);
			if (__result == KStream.theEmptyStream) throw new System.Exception("Map out the language");
			__env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) __result.getHead()));
			// Calls standard-map with (argument
			// "UpgradeHelpers.DB.Access.Enumerations.AcExportXMLEncoding.AcUTF16").
			return __env.lookupVariable(SymbolNames.StandardMapSymbol).apply(__env.lookupVariable(SymbolNames.ExprSymbol).crossCons(CachedConstants.AcUtf16EnumName.crossCons(Compound.nil)), null, globals);
		}
		/// <summary>
		/// Binds the sole list element to --expr. For example, (a) yields a frame with --expr bound
		/// to a, while () or (a b) yields the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindExpression(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.environments.Frame result = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || !System.Object.ReferenceEquals(exp.cdr,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
				result = result.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.ExprSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car)));
				return result;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
}
