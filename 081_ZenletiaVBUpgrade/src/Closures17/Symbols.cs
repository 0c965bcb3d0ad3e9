/*
 * Obtains named symbol atoms from the runtime symbol table, holds string and integer literal atoms
 * along with empty compound slots, and binds eight correction closures into an evaluation
 * environment. Symbols and CompoundCache are partial classes of static fields that are filled in
 * once, when each class is first used, and are then read as shared values.
 * SpreadEventCorrectionsFile.initialize defines each correction name in the environment it is
 * given. The value of each name is a QueryClosure or DispatchClosure built from a small integer,
 * that environment and the globals. It then forces every solution of what defineVariable returned
 * before defining the next name.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
//Symbols
namespace Zenletia.VBUpgrade.Closures17
{
	using System;
	using Zenletia.Kablok.Runtime;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.utils;

	[Serializable()]
	public partial class Symbols {
		/// <summary>
		/// Static initializers run in declaration order the first time Symbols is touched. Each
		/// field keeps whatever atom SymbolTable.getSymbol returns for its exact string, so a name
		/// used here and elsewhere resolves through the same table.
		/// </summary>
		public static SymbolAtom SwFeatureFpspreadDirect = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sw-feature+fpspread-direct");
		public static SymbolAtom SwFeatureFpspread = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sw-feature+fpspread");
		/// <summary>
		/// The asterisks are part of the looked-up name, so this field matches only the name
		/// spelled with them.
		/// </summary>
		public static SymbolAtom SwitchableFeatureManager = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*switchable-feature-manager*");
		public static SymbolAtom IsFeatureOn = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-feature-on?");
		public static SymbolAtom SubName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sub-name");
		public static SymbolAtom CompName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("comp-name");
		public static SymbolAtom GetEventAssignment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-event-assignment");
		public static SymbolAtom SpreadEventTextTipFetchCorrection = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("spreadeventtexttipfetch-correction");
		/// <summary>
		/// The leading colon is passed as part of the string, so ":boolean" and "boolean" would be
		/// two separate lookups.
		/// </summary>
		public static SymbolAtom BooleanKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":boolean");
		public static SymbolAtom ShowTip = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("showtip");
		public static SymbolAtom ShowTipType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("showtiptype");
		/// <summary>
		/// F1 through F6 are declared out of numeric order among the other fields; each has its own
		/// name string, so their order here has no effect on lookup.
		/// </summary>
		public static SymbolAtom F6 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("f6");
		public static SymbolAtom TipText = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("tiptext");
		public static SymbolAtom TipTextType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("tiptexttype");
		public static SymbolAtom F5 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("f5");
		public static SymbolAtom TipWidth = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("tipwidth");
		public static SymbolAtom TipWidthType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("tipwidthtype");
		public static SymbolAtom F4 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("f4");
		public static SymbolAtom MultiLine = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("multiline");
		public static SymbolAtom MultiLineType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("multilinetype");
		/// <summary>
		/// This name and the other three that end in "-parametercorrection" are the ones initialize
		/// binds to the closures built with index 0 or 2.
		/// </summary>
		public static SymbolAtom SpreadEventTextTipFetchParameterCorrection = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("spreadeventtexttipfetch-correction-parametercorrection");
		public static SymbolAtom SpreadEventButtonClickedCorrection = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("spreadeventbuttonclicked-correction");
		public static SymbolAtom ButtonDown = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("buttondown");
		public static SymbolAtom ButtonDownType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("buttondowntype");
		public static SymbolAtom SpreadEventButtonClickedParameterCorrection = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("spreadeventbuttonclicked-correction-parametercorrection");
		public static SymbolAtom SpreadEventDataColConfigCorrection = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("spreadeventdatacolconfig-correction");
		public static SymbolAtom StringKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":string");
		public static SymbolAtom DataType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("datatype");
		public static SymbolAtom DataTypeType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("datatypetype");
		public static SymbolAtom F3 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("f3");
		public static SymbolAtom DataField = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("datafield");
		public static SymbolAtom DataFieldType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("datafieldtype");
		public static SymbolAtom SpreadEventDataColConfigParameterCorrection = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("spreadeventdatacolconfig-correction-parametercorrection");
		/// <summary>
		/// Fields from here to the end of the class are not used by initialize, which reads only
		/// the eight correction symbols.
		/// </summary>
		public static SymbolAtom CallXOperator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("callxoperator");
		public static SymbolAtom VbSubDeclKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb-sub-decl");
		public static SymbolAtom HandlesName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("handles-name");
		public static SymbolAtom Body = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("body");
		public static SymbolAtom Imps = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("imps");
		public static SymbolAtom MethodName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("method-name");
		public static SymbolAtom Type = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("type");
		public static SymbolAtom Modifiers = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("modifiers");
		public static SymbolAtom SubDecl = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sub-decl");
		public static SymbolAtom GeneralEventCorrection = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("generalevent-correction");
		public static SymbolAtom SpreadNetEventClickCorrection = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("spread-neteventclick-correction");
		public static SymbolAtom EventParamName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eventparamname");
		/// <summary>
		/// ":id", ":dot", ":integer" and ":def" keep their leading colon in the name passed to
		/// getSymbol, the same as the other keyword fields.
		/// </summary>
		public static SymbolAtom IdKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":id");
		public static SymbolAtom DotKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":dot");
		public static SymbolAtom IntegerKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":integer");
		public static SymbolAtom DefKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":def");
		public static SymbolAtom Segment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment");
		public static SymbolAtom Row = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("row");
		public static SymbolAtom RowType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rowtype");
		public static SymbolAtom F2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("f2");
		public static SymbolAtom VbArgKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb-arg");
		public static SymbolAtom Col = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("col");
		public static SymbolAtom ColType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("coltype");
		public static SymbolAtom F1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("f1");
		public static SymbolAtom Args = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("args");
		/// <summary>
		/// Defined first by initialize, bound to the QueryClosure built with index 0.
		/// </summary>
		public static SymbolAtom SpreadNetEventClickParameterCorrection = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("spread-neteventclick-correction-parametercorrection");
	}
}
//Strings and other literals
namespace Zenletia.VBUpgrade.Closures17
{
	using System;
	using Zenletia.Kablok.Runtime;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.utils;

	[Serializable()]
	public partial class CompoundCache {
		/// <summary>
		/// Both handler strings are fully qualified delegate type names that differ only in their
		/// namespace part; they are kept as atoms so the same instance can be reused instead of
		/// allocated again.
		/// </summary>
		public static StringAtom FarPointTextTipFetchHandlerName = new StringAtom("FarPoint.Win.Spread.TextTipFetchEventHandler");
		public static StringAtom UpgradeTextTipFetchHandlerName = new StringAtom("Zenletia.VBUpgrade.Spread.TextTipFetchEventHandler");
		/// <summary>
		/// TextTipFetchName and the four property-name atoms after it are the spellings with
		/// capital letters, while the matching Symbols fields use all-lowercase names.
		/// </summary>
		public static StringAtom TextTipFetchName = new StringAtom("TextTipFetch");
		public static StringAtom ShowTipName = new StringAtom("ShowTip");
		public static StringAtom TipTextName = new StringAtom("TipText");
		public static StringAtom TipWidthName = new StringAtom("TipWidth");
		public static StringAtom MultiLineName = new StringAtom("MultiLine");
		public static StringAtom ColName = new StringAtom("Col");
		/// <summary>
		/// The literal is 0L because IntegerAtom is built here from a long value.
		/// </summary>
		public static IntegerAtom Zero = new IntegerAtom(0L);
		public static StringAtom DataMemberName = new StringAtom("DataMember");
		public static StringAtom SheetName = new StringAtom("Sheet");
		public static StringAtom RowName = new StringAtom("Row");
		public static StringAtom ColumnName = new StringAtom("Column");
		/// <summary>
		/// These Compound slots start as null and nothing in this class sets them, so any reader
		/// gets null until some code assigns a value.
		/// </summary>
		public static Compound ShowTipCompound = null;
		public static Compound TipTextCompound = null;
		public static Compound TipWidthCompound = null;
		public static Compound MultiLineCompound = null;
		public static Compound ColCompound = null;
		public static Compound DataMemberCompound = null;
		public static Compound SheetCompound = null;
		public static Compound RowCompound = null;
		public static Compound ColumnCompound = null;
	}
}
//Binding Evaluators
namespace Zenletia.VBUpgrade.Closures17
{
	using System;
	using Zenletia.Kablok.Runtime;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.utils;

	/// <summary>
	/// Derives from FileBase and holds no state of its own; all its work happens in initialize
	/// against the environment passed in.
	/// </summary>
	[Serializable()]
	public class SpreadEventCorrectionsFile: Zenletia.Kablok.Runtime.utils.FileBase {
		/// <summary>
		/// The calls run in a fixed order: four QueryClosures with indices 0 to 3, then four
		/// DispatchClosures with indices 0 to 3. Within one closure class, the integer is the only
		/// argument that differs between instances, and every instance shares env and globals. Each
		/// defineVariable result is cast to Sexp, so a result of any other type throws
		/// InvalidCastException and stops the remaining definitions. forceAllSolutions runs
		/// straight after each define, so each closure's solutions are forced during
		/// initialization, before the next name exists in env.
		/// </summary>
		public int initialize(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.SpreadNetEventClickParameterCorrection, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new QueryClosure( 0, env, globals))).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.SpreadNetEventClickCorrection, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new QueryClosure( 1, env, globals))).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.SpreadEventDataColConfigParameterCorrection, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new QueryClosure( 2, env, globals))).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.SpreadEventDataColConfigCorrection, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new QueryClosure( 3, env, globals))).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.SpreadEventButtonClickedParameterCorrection, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new DispatchClosure( 0, env, globals))).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.SpreadEventButtonClickedCorrection, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new DispatchClosure( 1, env, globals))).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.SpreadEventTextTipFetchParameterCorrection, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new DispatchClosure( 2, env, globals))).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.SpreadEventTextTipFetchCorrection, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new DispatchClosure( 3, env, globals))).forceAllSolutions();
			// The result is always 1 when control reaches this point. An exception thrown by
			// defineVariable, the cast or forceAllSolutions skips this return and leaves only the
			// earlier names defined.
			return 1;
		}
	}
}
