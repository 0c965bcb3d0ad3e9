/*
 * Builds the upgrade map for one control through a closure that the map evaluator calls with a
 * single argument, alongside two classes of cached atoms. apply first binds that argument into a
 * new frame and adds it onto the environment the closure captured. It then looks up the entry,
 * inheritance, type-maps and combine functions there and builds four map entries in a fixed order.
 * The list-literal arguments are kept in static fields of VbControlMaps and built on first use.
 * The four entries are passed, as one list, to the combine function, whose result is returned.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
namespace Zenletia.VBUpgrade.Maps.FormSymbolMaps
{
	/// <summary>
	/// Each field holds the atom returned by SymbolTable.getSymbol for its name, fetched once when
	/// the class is first initialized, so later code can compare or pass the atom without looking
	/// up the name again.
	/// </summary>
	[System.Serializable]
	public class SymbolCache
	{
		public static SymbolAtom LogWasNotUpgradedFunc = SymbolTable.getSymbol("log-was-not-upgraded-func");
		public static SymbolAtom StandardFunOptions = SymbolTable.getSymbol("standard-fun-options");
		public static SymbolAtom StandardFieldOptions = SymbolTable.getSymbol("standard-field-options");
		public static SymbolAtom E = SymbolTable.getSymbol("e");
		public static SymbolAtom Constructor = SymbolTable.getSymbol(":constructor");
		public static SymbolAtom TypeKeyword = SymbolTable.getSymbol("&type");
		public static SymbolAtom EPair = SymbolTable.getSymbol("epair");
		public static SymbolAtom Extend = SymbolTable.getSymbol("extend");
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
		public static SymbolAtom DeffIndentation = SymbolTable.getSymbol("*deff-identation*");
	}

	/// <summary>
	/// The StringAtom fields are built once at class initialization. The Compound fields start as
	/// null, so any reader has to build the compound before use, following the null-test pattern
	/// that apply uses for its own cached compounds.
	/// </summary>
	[System.Serializable]
	public class LiteralCache
	{
		public static Compound CompoundMapping490 = null;
		public static StringAtom SetGcVars = new StringAtom("SetgcVars");
		public static Compound CompoundMapping1485 = null;
		public static StringAtom Initialized = new StringAtom("Initialized");
		public static Compound CompoundMapping1479 = null;
		public static StringAtom DisplayPopup = new StringAtom("DisplayPopup");
		public static Compound CompoundMapping1473 = null;
		public static StringAtom YPos = new StringAtom("YPos");
		public static StringAtom XPos = new StringAtom("XPos");
		public static Compound CompoundMapping468 = null;
		public static StringAtom Sql = new StringAtom("SQL");
		public static Compound CompoundMapping1463 = null;
		public static StringAtom Font = new StringAtom("Font");
		public static Compound CompoundMapping458 = null;
		public static Compound CompoundMapping1453 = null;
		public static StringAtom Comment = new StringAtom("Comment");
		public static Compound CompoundMapping1449 = null;
		public static Compound CompoundMapping442 = null;
		public static Compound CompoundMapping440 = null;
		public static Compound CompoundMapping438 = null;
		public static Compound CompoundMapping436 = null;
		public static StringAtom F21PopupCommentName = new StringAtom("SOLTEZO_PopupComment.SOLTEZO_PopupComment");
		public static StringAtom VarsIn = new StringAtom("VarsIn");
		public static StringAtom ClearGrid = new StringAtom("ClearGrid");
		public static Compound CompoundMapping1363 = null;
		public static StringAtom InitializeProps = new StringAtom("InitializeProps");
		public static Compound CompoundMapping1357 = null;
		public static StringAtom SaveData = new StringAtom("SaveData");
		public static Compound CompoundMapping352 = null;
		public static StringAtom CheckIfDirty = new StringAtom("CheckIfDirty");
		public static Compound CompoundMapping1347 = null;
		public static StringAtom ReadDataItemVendor = new StringAtom("ReadData_ItemVendor");
		public static Compound CompoundMapping342 = null;
		public static StringAtom ReadData = new StringAtom("ReadData");
		public static Compound CompoundMapping1337 = null;
		public static StringAtom CommentRecords = new StringAtom("CommentRecords");
		public static StringAtom CommentRecordsTotal = new StringAtom("CommentRecordsTotal");
		public static Compound CompoundMapping332 = null;
		public static StringAtom Enabled = new StringAtom("Enabled");
		public static Compound CompoundMapping1321 = null;
		public static StringAtom SetBoldColumnTitles = new StringAtom("SetBoldColumnTitles");
		public static Compound CompoundMapping326 = null;
		public static StringAtom SkuId = new StringAtom("SkuID");
		public static StringAtom VendorId = new StringAtom("VendorID");
		public static Compound CompoundMapping1311 = null;
		public static StringAtom IsDataSaved = new StringAtom("IsDataSaved");
		public static StringAtom IsDataChanged = new StringAtom("IsDataChanged");
		public static Compound CompoundMapping316 = null;
		public static StringAtom CommentType = new StringAtom("CommentType");
		public static Compound CompoundMapping1301 = null;
		public static StringAtom ShowSaveButton = new StringAtom("ShowSaveButton");
		public static Compound CompoundMapping306 = null;
		public static StringAtom ShowSaveExitButton = new StringAtom("ShowSaveExitButton");
		public static Compound CompoundMapping1291 = null;
		public static StringAtom ShowExitButton = new StringAtom("ShowExitButton");
		public static Compound CompoundMapping296 = null;
		public static Compound CompoundMapping286 = null;
		public static StringAtom ShowToolBar = new StringAtom("ShowToolBar");
		public static Compound CompoundMapping1281 = null;
		public static Compound CompoundMapping276 = null;
		public static StringAtom F21CommentFormName = new StringAtom("SOLTEZO_Comment.SOLTEZO_Comment");
		public static Compound CompoundMapping266 = null;
		public static StringAtom Refresh = new StringAtom("Refresh");
		public static Compound CompoundMapping1271 = null;
		public static StringAtom BorderStyle = new StringAtom("BorderStyle");
		public static Compound CompoundMapping1259 = null;
		public static StringAtom BackColor = new StringAtom("BackColor");
		public static Compound CompoundMapping1257 = null;
		public static StringAtom TitleBarColorRight = new StringAtom("TitleBarColorRight");
		public static Compound CompoundMapping1255 = null;
		public static StringAtom OleColor = new StringAtom("OLE_COLOR");
		public static StringAtom TitleBarColorLeft = new StringAtom("TitleBarColorLeft");
		public static Compound CompoundMapping1253 = null;
		public static StringAtom Caption = new StringAtom("Caption");
		public static Compound CompoundMapping178 = null;
		public static StringAtom ShowMinimize = new StringAtom("ShowMinimize");
		public static Compound CompoundMapping172 = null;
		public static StringAtom ShowClose = new StringAtom("ShowClose");
		public static Compound CompoundMapping1159 = null;
		public static StringAtom GradientOn = new StringAtom("GradientOn");
		public static Compound CompoundMapping1153 = null;
		public static Compound CompoundMapping148 = null;
		public static Compound CompoundMapping1143 = null;
		public static Compound CompoundMapping138 = null;
		public static Compound CompoundMapping1131 = null;
		public static Compound CompoundMapping1129 = null;
		public static Compound CompoundMapping1127 = null;
		public static Compound CompoundMapping1125 = null;
		public static StringAtom F21TitleBarName = new StringAtom("SOLTEZO_TitleBar.cSOLTEZO_TitleBar");
		public static StringAtom BorderStyleFixed3D = new StringAtom("System.Windows.Forms.BorderStyle.Fixed3D");
		public static StringAtom BorderStyleFixedSingle = new StringAtom("System.Windows.Forms.BorderStyle.FixedSingle");
		public static StringAtom BorderStyleNone = new StringAtom("System.Windows.Forms.BorderStyle.None");
		public static StringAtom TypeMaps = new StringAtom("TYPEMAPS");
		public static StringAtom VbControlExtenderIntrinsic = new StringAtom("_VbControlExtender_Intrinsic");
		public static StringAtom Inheritance = new StringAtom("INHERITANCE");
		public static StringAtom BorderStyleType = new StringAtom("System.Windows.Forms.BorderStyle");
		public static StringAtom ActiveXToIntrinsic = new StringAtom("ACTIVEXTOINTRINSIC");
		public static StringAtom VbControlExtender = new StringAtom("VBControlExtender");
		public static StringAtom Vb6ActiveXToIntrinsic = new StringAtom("VB6ACTIVEXTOINTRINSIC");
		public static Compound CompoundMapping143 = null;
		public static Compound CompoundMapping169 = null;
		public static Compound CompoundMapping64 = null;
		public static StringAtom EmptyString = new StringAtom("");
		public static Compound CompoundMapping159 = null;
		public static Compound CompoundMapping153 = null;
		public static Compound CompoundMapping50 = null;
		public static Compound CompoundMapping46 = null;
	}
}
namespace Zenletia.VBUpgrade.Maps
{
	/// <summary>
	/// Its apply is the map function: given a one-element argument list it returns whatever the
	/// environment's combine function produces from four map entries.
	/// </summary>
	[System.Serializable]
	public class SOLTEZO_SearchCtl_cSOLTEZO_SearchCtl: ClosureAtom
	{
		/// <summary>
		/// The environment passed here is kept by the base class, and apply uses it as the parent
		/// of every call environment.
		/// </summary>
		public SOLTEZO_SearchCtl_cSOLTEZO_SearchCtl(Environment env): base( env )
		{
		}

		/// <summary>
		/// Order matters: the frame must be adjoined before any lookup, because all four functions
		/// are resolved through callEnv. Each entry is built before the combine call, which
		/// receives the entries in the order 1, 2, 3, 4.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			// Null is passed because BindSingleArgument builds a fresh frame and does not read its
			// environment parameter.
			Environment callEnv = null;
			Flowable tmp = BindSingleArgument(args, callEnv, globals);
			// The empty stream is the marker for an argument list that does not hold exactly one
			// element. Such calls end here with an exception, and no map entry is built.
			if ((Flowable)tmp == (Flowable)KStream.theEmptyStream) 
			{
				throw new Exception("Map out the language");
			}
			// The head of the bound value is cast to a Frame and adjoined onto the captured env,
			// so the bound argument and the outer definitions are both visible to the lookups
			// below.
			callEnv = env.adjoin(((Frame)tmp.getHead()));
			// Resolved now but applied only at the end, after all four entries exist.
			Flowable combineFunction = callEnv.lookupVariable(MapSymbols.CombineMapsFunction);
			Flowable entryFunction1 = callEnv.lookupVariable(MapSymbols.MapEntryFunction);
			// The first call builds the literal and stores it in the static field, and later calls
			// reuse the same compound instead of allocating a new one.
			if ((object)VbControlMaps.CompoundMapping11563 == null)
			{
				// The list is VbControlMaps.Vb6ActiveXToIntrinsic followed by
				// VbControlMaps.VbControlExtender, ending in nil.
				VbControlMaps.CompoundMapping11563 = new Compound(VbControlMaps.Vb6ActiveXToIntrinsic, new Compound(VbControlMaps.VbControlExtender, ((Compound)Compound.nil)));
			}
			// The second argument is null, as in every apply call in this method, so only the list
			// and globals carry data into the callee.
			Flowable vInvokeObj_Object_F9__var0001_1 = entryFunction1.apply(VbControlMaps.CompoundMapping11563, ((Flowable)null), globals);
			// The entry function is looked up again for each entry, so each entry uses whatever
			// binding callEnv gives for MapEntryFunction at that point.
			Flowable entryFunction2 = callEnv.lookupVariable(MapSymbols.MapEntryFunction);
			if ((object)VbControlMaps.CompoundMapping11565 == null)
			{
				// A two-element list that pairs ActiveXToIntrinsic with F21SearchFormName.
				VbControlMaps.CompoundMapping11565 = new Compound(VbControlMaps.ActiveXToIntrinsic, new Compound(VbControlMaps.F21SearchFormName, ((Compound)Compound.nil)));
			}
			Flowable vInvokeObj_Object_F9__var0001_2 = entryFunction2.apply(VbControlMaps.CompoundMapping11565, ((Flowable)null), globals);
			Flowable entryFunction3 = callEnv.lookupVariable(MapSymbols.MapEntryFunction);
			// The inheritance function's result is not an entry by itself; it is wrapped below as
			// the second element of a list headed by Inheritance.
			Flowable inheritanceFunction = callEnv.lookupVariable(MapSymbols.InheritanceFunction);
			if ((object)VbControlMaps.CompoundMapping11567 == null)
			{
				VbControlMaps.CompoundMapping11567 = new Compound(VbControlMaps.VbControlExtenderIntrinsic, ((Compound)Compound.nil));
			}
			// crossCons builds the list from the right: result.crossCons(nil) gives (result), and
			// Inheritance.crossCons of that gives (Inheritance result). That two-element list is
			// what the entry function receives.
			Flowable vInvokeObj_Object_F9__var0001_3 = entryFunction3.apply(((StringAtom)VbControlMaps.Inheritance).crossCons(((inheritanceFunction.apply(VbControlMaps.CompoundMapping11567, ((Flowable)null), globals)).crossCons(((Flowable)Compound.nil)))), ((Flowable)null), globals);
			Flowable entryFunction4 = callEnv.lookupVariable(MapSymbols.MapEntryFunction);
			// Works like the inheritance step: the type-maps function is applied to a one-element
			// list holding F21SearchFormName.
			Flowable typeMapsFunction = callEnv.lookupVariable(MapSymbols.TypeMapsFunction);
			if ((object)VbControlMaps.CompoundMapping11569 == null)
			{
				VbControlMaps.CompoundMapping11569 = new Compound(VbControlMaps.F21SearchFormName, ((Compound)Compound.nil));
			}
			// The entry function receives the two-element list (TypeMaps typeMapsResult), built
			// with the same right-to-left crossCons chain as the third entry.
			Flowable vInvokeObj_Object_F9__var0001_4 = entryFunction4.apply(((StringAtom)VbControlMaps.TypeMaps).crossCons(((typeMapsFunction.apply(VbControlMaps.CompoundMapping11569, ((Flowable)null), globals)).crossCons(((Flowable)Compound.nil)))), ((Flowable)null), globals);
			// The nested crossCons calls give the list (entry1 entry2 entry3 entry4) ending in
			// nil. The combine function receives them in the order they were built.
			return combineFunction.apply(vInvokeObj_Object_F9__var0001_1.crossCons(vInvokeObj_Object_F9__var0001_2.crossCons(vInvokeObj_Object_F9__var0001_3.crossCons(vInvokeObj_Object_F9__var0001_4.crossCons(((Flowable)Compound.nil))))), ((Flowable)null), globals);
		}

		/// <summary>
		/// Returns a frame binding MapSymbols.FormArgument to the sole element of exp. Any other
		/// arity returns KStream.theEmptyStream, which apply compares by reference.
		/// </summary>
		public Flowable BindSingleArgument(Compound exp, Environment env, Globals globals)
		{
			// The frame returned by addBinding is the one kept and returned, starting from the nil
			// frame.
			Frame retF = PairFrame.nil;
			// Exactly one element passes this test: a non-nil list whose cdr is nil. For (a), car
			// is a and cdr is nil, so a is bound. For () the first clause fails, and for (a b) the
			// cdr is (b), so both fall through to the empty stream.
			if (!((exp == Compound.nil || exp.cdr != Compound.nil)))
			{
				retF = retF.addBinding(new Binding(MapSymbols.FormArgument, ((Flowable)exp.car)));
				return retF;
			}
			// Returned instead of throwing here, so the caller decides how an arity mismatch is
			// reported.
			return KStream.theEmptyStream;
		}
	}
}
