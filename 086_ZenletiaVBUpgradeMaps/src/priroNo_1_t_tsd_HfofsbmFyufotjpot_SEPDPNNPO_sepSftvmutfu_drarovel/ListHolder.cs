/*
 * Keeps fixed S-expression atoms that every user of this map reads in common. SymbolAtomsHolder
 * fetches symbols from SymbolTable by name, and ListHolder declares 44 Compound slots, which start
 * as null, next to StringAtom values built from fixed text. Both classes hold only public static
 * fields, filled by field initializers when each type is first touched, so callers read the fields
 * directly and never need an instance. No field is readonly and none has a guard, so code that
 * reassigns one changes it for every later reader in the application domain.
 */
namespace Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_SEPDPNNPO_sepSftvmutfu_drarovel
{
	using System;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser;
	using LISP = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

	/// <summary>
	/// [Serializable] covers instance fields only, and this class has none, so a serialized
	/// instance carries none of the symbols below.
	/// </summary>
	[Serializable]
	public class SymbolAtomsHolder
	{
		/// <summary>
		/// Does nothing, because all state lives in static fields; creating an instance is never
		/// needed to reach the symbols.
		/// </summary>
		public SymbolAtomsHolder()
		{
		}

		/// <summary>
		/// Static initializers run in declaration order the first time the type is touched. If
		/// SymbolTable.getSymbol throws for any name, the type fails to initialize, and every later
		/// access to SymbolAtomsHolder throws TypeInitializationException.
		/// </summary>
		public static SymbolAtom OtherExpression = SymbolTable.getSymbol("other-expression");
		/// <summary>
		/// The class keeps one naming rule throughout: each field ending in Keyword maps a name
		/// that starts with a colon, as here. Fields ending in Param use a leading ampersand,
		/// fields ending in Predicate a trailing question mark, and fields ending in Variable names
		/// wrapped in asterisks.
		/// </summary>
		public static SymbolAtom FuncallKeyword = SymbolTable.getSymbol(":funcall");
		public static SymbolAtom Rows = SymbolTable.getSymbol("rows");
		public static SymbolAtom StandardFunOptions = SymbolTable.getSymbol("standard-fun-options");
		public static SymbolAtom CallKeyword = SymbolTable.getSymbol(":call");
		public static SymbolAtom DefaultValueParam = SymbolTable.getSymbol("&default-value");
		public static SymbolAtom EqualPredicate = SymbolTable.getSymbol("equal?");
		public static SymbolAtom CurrentRowPredicate = SymbolTable.getSymbol("current-row?");
		public static SymbolAtom CallParam = SymbolTable.getSymbol("&call");
		public static SymbolAtom S = SymbolTable.getSymbol("s");
		public static SymbolAtom ParamListParam = SymbolTable.getSymbol("&param-list");
		public static SymbolAtom SingleRowPredicate = SymbolTable.getSymbol("singlerow?");
		public static SymbolAtom SingleRow = SymbolTable.getSymbol("singlerow");
		public static SymbolAtom StandardSubOptions = SymbolTable.getSymbol("standard-sub-options");
		/// <summary>
		/// LogWasNotUpgraded and the later LogWasNotUpgradedFunc are fetched from two distinct
		/// names, so they are separate lookups and must not be swapped for each other.
		/// </summary>
		public static SymbolAtom LogWasNotUpgraded = SymbolTable.getSymbol("log-was-not-upgraded");
		public static SymbolAtom AssignParam = SymbolTable.getSymbol("&=");
		public static SymbolAtom Z = SymbolTable.getSymbol("z");
		public static SymbolAtom IdKeyword = SymbolTable.getSymbol(":id");
		public static SymbolAtom ToResult = SymbolTable.getSymbol("->res");
		public static SymbolAtom DotKeyword = SymbolTable.getSymbol(":dot");
		public static SymbolAtom DotParam = SymbolTable.getSymbol("&dot");
		public static SymbolAtom Y = SymbolTable.getSymbol("y");
		public static SymbolAtom Expression = SymbolTable.getSymbol("expression");
		public static SymbolAtom LogWasNotUpgradedFunc = SymbolTable.getSymbol("log-was-not-upgraded-func");
		public static SymbolAtom StandardFieldOptions = SymbolTable.getSymbol("standard-field-options");
		public static SymbolAtom E = SymbolTable.getSymbol("e");
		public static SymbolAtom ParamKeyword = SymbolTable.getSymbol(":param");
		public static SymbolAtom NewKeyword = SymbolTable.getSymbol(":new");
		public static SymbolAtom ScConstructor = SymbolTable.getSymbol("sc+constructor");
		public static SymbolAtom TypeParam = SymbolTable.getSymbol("&type");
		public static SymbolAtom HelpersVariable = SymbolTable.getSymbol("*helpers*");
		public static SymbolAtom ScClassRefStr = SymbolTable.getSymbol("sc+class-ref-str");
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
		/// <summary>
		/// The field name and the symbol text are kept in step by hand. Changing only the string
		/// makes this field hold a different symbol under the same name, and nothing here would
		/// detect the mismatch.
		/// </summary>
		public static SymbolAtom DeffIdentationVariable = SymbolTable.getSymbol("*deff-identation*");
	}

	/// <summary>
	/// Holds shared Compound slots and StringAtom text values as public static fields. Like
	/// SymbolAtomsHolder, its serializable attribute carries nothing, because all of its state is
	/// static.
	/// </summary>
	[Serializable]
	public class ListHolder
	{
		/// <summary>
		/// Empty. Instances hold no state, so the statics below are reached through the type name.
		/// </summary>
		public ListHolder()
		{
		}

		/// <summary>
		/// Each Compound slot starts as null and is given no other value in this class, so any
		/// reader must handle null until some code assigns it. Because the slots are public and
		/// static, one assignment is seen by every user of the type in the same application domain,
		/// and no locking is done here.
		/// </summary>
		public static Compound Compound1 = null;
		public static Compound Compound2 = null;
		public static Compound Compound3 = null;
		public static Compound Compound4 = null;
		public static Compound Compound5 = null;
		public static Compound Compound6 = null;
		public static Compound Compound7 = null;
		public static Compound Compound8 = null;
		public static Compound Compound9 = null;
		public static Compound Compound10 = null;
		public static Compound Compound11 = null;
		public static Compound Compound12 = null;
		public static Compound Compound13 = null;
		public static Compound Compound14 = null;
		public static Compound Compound15 = null;
		public static Compound Compound16 = null;
		public static Compound Compound17 = null;
		public static Compound Compound18 = null;
		public static Compound Compound19 = null;
		public static Compound Compound20 = null;
		public static Compound Compound21 = null;
		public static Compound Compound22 = null;
		public static Compound Compound23 = null;
		public static Compound Compound24 = null;
		public static Compound Compound25 = null;
		public static Compound Compound26 = null;
		public static Compound Compound27 = null;
		public static Compound Compound28 = null;
		public static Compound Compound29 = null;
		public static Compound Compound30 = null;
		public static Compound Compound31 = null;
		public static Compound Compound32 = null;
		public static Compound Compound33 = null;
		public static Compound Compound34 = null;
		public static Compound Compound35 = null;
		public static Compound Compound36 = null;
		public static Compound Compound37 = null;
		public static Compound Compound38 = null;
		public static Compound Compound39 = null;
		public static Compound Compound40 = null;
		public static Compound Compound41 = null;
		public static Compound Compound42 = null;
		public static Compound Compound43 = null;
		public static Compound Compound44 = null;

		/// <summary>
		/// Each StringAtom is built once, during type initialization, and the same instance is
		/// reused after that. Each call to new produces a distinct object, so two fields with equal
		/// text would still be separate instances.
		/// </summary>
		public static StringAtom RequeryAtom = new StringAtom("Requery");
		public static StringAtom MoveNextAtom = new StringAtom("MoveNext");
		public static StringAtom MovePreviousAtom = new StringAtom("MovePrevious");
		public static StringAtom MoveLastAtom = new StringAtom("MoveLast");
		public static StringAtom MoveFirstAtom = new StringAtom("MoveFirst");
		public static StringAtom MoveAtom = new StringAtom("Move");
		public static StringAtom EditAtom = new StringAtom("Edit");
		public static StringAtom DeleteAtom = new StringAtom("Delete");
		public static StringAtom CloseAtom = new StringAtom("Close");
		public static StringAtom CancelBatchAtom = new StringAtom("CancelBatch");
		public static StringAtom GetRowsAtom = new StringAtom("GetRows");
		public static StringAtom GetClipStringAtom = new StringAtom("GetClipString");
		public static StringAtom CancelUpdateAtom = new StringAtom("CancelUpdate");
		public static StringAtom ResyncAtom = new StringAtom("Resync");
		public static StringAtom MoreResultsAtom = new StringAtom("MoreResults");
		public static StringAtom CancelAtom = new StringAtom("Cancel");
		public static StringAtom UpdateAtom = new StringAtom("Update");
		public static StringAtom BatchUpdateAtom = new StringAtom("BatchUpdate");
		public static StringAtom AddNewAtom = new StringAtom("AddNew");
		public static StringAtom FieldsMetadataAtom = new StringAtom("FieldsMetadata");
		public static StringAtom UpdateOperationAtom = new StringAtom("UpdateOperation");
		public static StringAtom UpdateCriteriaAtom = new StringAtom("UpdateCriteria");
		public static StringAtom UpdatableAtom = new StringAtom("Updatable");
		public static StringAtom TransactionsAtom = new StringAtom("Transactions");
		public static StringAtom StillExecutingAtom = new StringAtom("StillExecuting");
		public static StringAtom StatusAtom = new StringAtom("Status");
		public static StringAtom RecordCountAtom = new StringAtom("RecordCount");
		public static StringAtom RestartableAtom = new StringAtom("Restartable");
		public static StringAtom LastModifiedAtom = new StringAtom("LastModified");
		public static StringAtom EditModeAtom = new StringAtom("EditMode");
		public static StringAtom CursorDriverAtom = new StringAtom("CursorDriver");
		public static StringAtom BookmarkableAtom = new StringAtom("Bookmarkable");
		public static StringAtom BookmarkAtom = new StringAtom("Bookmark");
		public static StringAtom NameAtom = new StringAtom("Name");
		public static StringAtom BatchSizeAtom = new StringAtom("BatchSize");
		public static StringAtom BatchCollisionRowsAtom = new StringAtom("BatchCollisionRows");
		public static StringAtom BatchCollisionCountAtom = new StringAtom("BatchCollisionCount");
		/// <summary>
		/// Strings keep the exact casing shown, with all capitals in EOF, BOF, TYPEMAPS and
		/// INHERITANCE and mixed case elsewhere. Nothing in this class normalizes case, so a new
		/// entry must copy the intended spelling exactly.
		/// </summary>
		public static StringAtom EofAtom = new StringAtom("EOF");
		public static StringAtom BofAtom = new StringAtom("BOF");
		public static StringAtom PercentPositionAtom = new StringAtom("PercentPosition");
		public static StringAtom AbsolutePositionAtom = new StringAtom("AbsolutePosition");
		public static StringAtom ActiveConnectionAtom = new StringAtom("ActiveConnection");
		/// <summary>
		/// This group departs from the mixed-case pattern of the entries above. Text such as
		/// _VbControlExtender_Intrinsic keeps its underscores and casing exactly, so a new entry
		/// added beside it must be spelled with the same care.
		/// </summary>
		public static StringAtom SpecialConstructorAtom = new StringAtom("SPECIALCONSTRUCTOR");
		public static StringAtom TypeMapsAtom = new StringAtom("TYPEMAPS");
		public static StringAtom VbControlExtenderIntrinsicAtom = new StringAtom("_VbControlExtender_Intrinsic");
		public static StringAtom InheritanceAtom = new StringAtom("INHERITANCE");
		public static StringAtom RdoRecordSetHelperAtom = new StringAtom("RDORecordSetHelper");
		public static StringAtom ActiveXToIntrinsicAtom = new StringAtom("ACTIVEXTOINTRINSIC");
		public static StringAtom EmptyAtom = new StringAtom("");
	}
}
